/*
 * Serves as the base UserControl for settings pages, offering virtual bool hooks that subclasses
 * override. The Load event routes into Load_Event, Show_Event and Hide_Event toggle visibility,
 * and Observer receives a window Message.
 */
using Alririo.Empowering.Windows.Forms;


using Alririo.Empowering.Framework.Interface;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
	public class BasePage : UserControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Being protected, the constructor can only be called from subclasses.
		/// </summary>
		protected BasePage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Load_Event
		/// </summary>
		public virtual bool Load_Event()
		{
			// The default does nothing and reports true; it runs when the control first loads.
			return true;
		}

		/// <summary>
		/// Show_Event
		/// </summary>
		public virtual bool Show_Event()
		{
			// An override that skips base must make the page visible itself.
			this.Show();
			return true;
		}

		/// <summary>
		/// Hide_Event
		/// </summary>
		public virtual bool Hide_Event()
		{
			this.Hide();
			return true;
		}

		/// <summary>
		/// Close_Event
		/// </summary>
		public virtual bool Close_Event()
		{
			return true;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BasePage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "BasePage";
			this.Size = new System.Drawing.Size(512, 476);
			this.Load += new System.EventHandler(this.BasePage_Load);
			this.ResumeLayout(false);

		}
		#endregion

        #region event

        private void BasePage_Load(object sender, System.EventArgs e)
        {
            // The bool that Load_Event returns is not used here.
            Load_Event();
        }

        #endregion

        public virtual bool Observer(System.Windows.Forms.Message Msg)
        {
            // By default every message gets false.
            return false;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
