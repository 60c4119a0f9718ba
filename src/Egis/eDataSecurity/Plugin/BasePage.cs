/*
 * Provides the base user control for plugin pages. Designer setup routes the control's Load event
 * into the virtual Load_Event. Derived pages override the load, show, hide, close and Observer
 * hooks, each of which returns a bool.
 */
using System;
using System.Windows.Forms;
using EDS.Windows.Forms;

namespace Egis.eDataSecurity.Plugin
{
	public class BasePage : eDSUserControl
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
            if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // BasePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "BasePage";
            this.Size = new System.Drawing.Size(512, 375);
            this.Load += new System.EventHandler(this.BasePage_Load);
            this.ResumeLayout(false);

		}
		#endregion

        /* Basic Methods */
		protected BasePage()
		{
			InitializeComponent();
		}

		public virtual bool Load_Event()
		{
			return true;
		}

        public virtual bool Show_Event()
        {
            // Show_Event and Hide_Event change visibility through Show and Hide, and report true
            // unless overridden.
            Show();
            return true;
        }

        public virtual bool Hide_Event()
        {
            Hide();
            return true;
        }

        public virtual bool Close_Event()
        {
            return true;
        }

        /* Callback Methods */
		public virtual bool Observer( Message Msg )
		{
			// Returns false unless a derived page overrides it.
			return false;
		}

        /* Event Handlers */
		private void BasePage_Load(object sender, EventArgs e)
		{
            Load_Event();
		}
	}
}
