/*
 * Pairs an image radio button, built from four state bitmaps and a caption, with the page it
 * selects, and hides that page at first so its owner decides which page shows first.
 */
using Alririo.Empowering.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
	internal sealed class FunctionButton : ImageRadio
	{
		public BasePage Page;

		public bool Availd;

		public FunctionButton(Bitmap _DisabledImage, Bitmap _HoveredImage, Bitmap _NormalImage, Bitmap _PressedImage, string _Text, BasePage _Page)
		{
			base.DisabledImage = _DisabledImage;
			base.HoveredImage = _HoveredImage;
			base.NormalImage = _NormalImage;
			base.PressedImage = _PressedImage;
			this.Text = _Text;
			this.Page = _Page;
			this.Page.Visible = false;
			base.TextVisiable = true;
		}

		/// <summary>
		/// The parameterless constructor is private, so outside code must supply the images,
		/// caption and page.
		/// </summary>
		private FunctionButton()
		{
		}
	}
}
