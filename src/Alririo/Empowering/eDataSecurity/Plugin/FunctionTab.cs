/*
 * Binds a library tab page to a function page by giving the tab a fixed colour, pixel font,
 * position, size and caption. The page starts hidden.
 */
using Alririo.Empowering.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
	internal sealed class FunctionTab : System.Windows.Forms.Control
	{
		public BasePage Page;

		public bool Availd;

		public Alririo.Empowering.Windows.Forms.TabPage tp;

		public FunctionTab(Alririo.Empowering.Windows.Forms.TabPage _tp, string _TabName, BasePage _Page)
		{
			this.tp = _tp;
			// The Tag back-reference lets code that holds only the tab page reach this object and
			// its Page.
			this.tp.Tag = this;
			this.tp.BackColor = Color.FromArgb(194, 207, 218);
			this.tp.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.tp.Location = new Point(0, 30);
			this.tp.Size = new Size(512, 446);
			this.tp.TabName = _TabName;
			this.Page = _Page;
			this.Page.Visible = false;
		}

		private FunctionTab()
		{
		}
	}
}
