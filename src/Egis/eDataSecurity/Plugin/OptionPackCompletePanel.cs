/*
 * Shows which of four optional apps are activated or disabled. Load_Event loads UI text through
 * IniFile and styles the link box, and each Show_Event asks the shared OptionPack instance about
 * every app and sets that app's icon and status label. Clicking the remove link launches the
 * manager unless the install helper is running, then refreshes the statuses.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using EDS.Windows.Forms;


namespace Egis.eDataSecurity.Plugin
{
    public partial class OptionPackCompletePanel : BasePage
    {
        /// <summary>
        /// Taken once in the constructor; every status check and manager launch goes through this
        /// shared instance.
        /// </summary>
        private OptionPack op;

        public OptionPackCompletePanel()
        {
            InitializeComponent();

            op = OptionPack.Instance;
        }

        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);
            // The borderless rich text box takes the panel's back colour and the labels' text
            // colour so it looks like a plain label.
            this.lbAllActivatedMsg.BackColor = this.BackColor;
            this.lbAllActivatedMsg.ForeColor = this.lbActivated.ForeColor;
            // The text is read back, run through ParseINI by reference, and written back.
            string strText = this.lbAllActivatedMsg.Text;
            IniFile.ParseINI(ref strText);
            this.lbAllActivatedMsg.Text = strText;

            base.Load_Event();

            return true;
        }

        /// <summary>
        /// The status wording is copied from the hidden lbDisable or lbActivated labels, so any
        /// text loaded for them in Load_Event is reused here.
        /// </summary>
        private void UpdateStatus(OptionPack.App Ap, Label Info, PictureBox pic, System.Drawing.Image EnableImg, System.Drawing.Image DisableImg)
        {
            if (op.IsDisable(Ap))
            {
                pic.Image = DisableImg;
                Info.Text = lbDisable.Text;
                
            }
            else
            {
                pic.Image = EnableImg;
                Info.Text = lbActivated.Text;
            }
        }

        public override bool Show_Event()
        {
            base.Show_Event();

            // Each label and picture pair shares a row, for example lbActivated_4 at y 247 sits
            // beside picDTS at y 219.
            UpdateStatus(OptionPack.App.DTS, this.lbActivated_4, this.picDTS, EDS.Windows.Forms.Properties.Resources.DST_activate, EDS.Windows.Forms.Properties.Resources.DST_activate_disabled);
            UpdateStatus(OptionPack.App.WIN_MAIL, this.lbActivated_2, this.picDM, EDS.Windows.Forms.Properties.Resources.desktopmail_activate, EDS.Windows.Forms.Properties.Resources.desktopmail_activate_disabled);
            UpdateStatus(OptionPack.App.WEB_MAIL, this.lbActivated_3, this.picWM, EDS.Windows.Forms.Properties.Resources.webmail_activate, EDS.Windows.Forms.Properties.Resources.webmail_activate_disabled);
            UpdateStatus(OptionPack.App.WIN_LIVE_MSG, this.lbActivated_1, this.picIM, EDS.Windows.Forms.Properties.Resources.im_activate, EDS.Windows.Forms.Properties.Resources.im_activate_disabled);
            return true;
        }

        public override bool Hide_Event()
        {
            base.Hide_Event();
            return true;
        }

        public override bool Close_Event()
        {
            base.Close_Event();
            return true;
        }

        private void lbAllActivatedMsg_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Any exception is swallowed, so a failed launch leaves the click with no effect.
                Process.Start("www.vendor.example");
            }
            catch { }
        }

        private void lbRemoveOP_Click(object sender, EventArgs e)
        {
            if (ApFinder.IsRunning(ApFinder.AP.INSTALL_HELP))
            {
                PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.OTHER_AP_RUNNING, PluginException.ErrType.ApCheck);
                return;
            }
            
            // On failure a restart message is shown and the statuses are left unrefreshed.
            if (op.RunManager() == false)
            {
                PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.RESTART, PluginException.ErrType.OptionPack);
                return;
            }

            // Re-reads every app's state so the icons reflect what the manager changed.
            Show_Event();
        }
    }
}
