/*
 * Provides an invisible helper window that receives eDS messages and relays them to the manager
 * form and the PSD page. It is titled with PlatformInvoke.MsgWinTitle so other programs can find
 * it, and it is 1x1, borderless, minimized and placed far off-screen. WndProc tests each message
 * against four eDS messages, and SetPage must be called before page updates are forwarded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Framework.UIComponent;

namespace Egis.eDataSecurity.Plugin
{
    public class MsgProcWin : Form
    {
        private Form Mgr = null;
        private PageMatrix Content = null;

        public MsgProcWin(Form _Mgr)
        {
            Mgr = _Mgr;
            InitializeComponent();
            this.Text = PlatformInvoke.MsgWinTitle;
        }

        public void SetPage(PageMatrix _Content)
        {
            Content = _Content;
        }

        /// <summary>
        /// Handle eDS messages.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try 
            { 
                // Each test is independent, so every matching action runs; the message then
                // reaches base.WndProc even when an action throws.
                if (eDSMsg.EqualsMsg(eDSMsg.ETF_Close, m) && Mgr != null)
                    Mgr.Close();

                if (eDSMsg.EqualsMsg(eDSMsg.ETF_Open, m) && Mgr != null)
                {
                    Mgr.Show();
                    if (Mgr.WindowState != FormWindowState.Normal)
                        Mgr.WindowState = FormWindowState.Normal;
                }

                if (eDSMsg.EqualsMsg(eDSMsg.Update_PSDPage, m) && Content != null)
                {
                    Content.Observer(m);
                }

                if (eDSMsg.EqualsMsg(eDSMsg.Mngr_Foucs, m) && Mgr != null)
                {
                    Mgr.Focus();
                    // Focus is requested a second time when the first attempt leaves the form
                    // unfocused.
                    if (Mgr.Focused == false)
                    {
                        Mgr.Focus();
                    }
                }
            }
            catch(Exception)
            { }
            base.WndProc(ref m);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MessageWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(-9999, -9999);
            this.Name = "MessageWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MessageWindow";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);

        }

        private IContainer components;
        #endregion

    }
}
