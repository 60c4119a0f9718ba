/*
 * Shows the licensing state of four add-on apps (IM, desktop mail, web mail and DTS) read from the
 * shared OptionPack instance, and lets the user buy, get more information, start a trial, activate
 * or remove the pack. The expected order is constructor, then Load_Event to wire the Buy and More
 * links, then Show_Event each time the page is shown. Show_Event picks one of three views: the
 * completion panel, the trial panel, or MainLayout. For MainLayout it calls
 * UpdateOptionPackStatus, which lays out the expiry text, fills each product block through
 * AddProductBlock and stacks the panels vertically. Every click handler calls an OptionPack action
 * and then reruns Show_Event, so the view always follows the new status.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;

using Egis.eDataSecurity;
using EDS.Windows.Forms;
using Framework;

namespace Egis.eDataSecurity.Plugin
{
    public partial class OptionPackPage : BasePage
    {
        /// <summary>
        /// Created once in the constructor and added straight to the page's Controls, not to
        /// MainLayout, so it overlays the page and is switched only by Show_Event and Hide_Event.
        /// </summary>
        private OptionPackCompletePanel OPComplete;
        /// <summary>
        /// Gets this page in its constructor and sits over the page beside OPComplete; only one of
        /// the three views is meant to be visible at a time.
        /// </summary>
        private OptionPackTrialPanel OPTrial;
        
        public OptionPackPage()
        {
            // The designer controls must exist before the page is handed to LoadFormUI and before
            // the two overlay panels are added on top of MainLayout.
            InitializeComponent();
            IniFile.LoadFormUI(this);

            OPComplete = new OptionPackCompletePanel();
            // Unlike OPTrial, the completion panel has its Load_Event run here, once, when it is
            // constructed.
            OPComplete.Load_Event();
            OPComplete.Visible = false;
            Controls.Add(OPComplete);

            OPTrial = new OptionPackTrialPanel(this);
            OPTrial.Visible = false;
            Controls.Add(OPTrial);
        }

        /// <summary>
        /// Every status query on this page goes through this singleton, and no status is cached, so
        /// each GetStatus call reads the current state.
        /// </summary>
        private volatile OptionPack OP = OptionPack.Instance;

        #region Override event

        /// <summary>
        /// Runs the base handler first, then adds eight click handlers, one Buy and one MoreInfo
        /// per app. Each handler reads Handle when it is clicked and passes it to OptionPack
        /// together with its app.
        /// </summary>
        public override bool Load_Event()
        {
            base.Load_Event();

            //IM Buy
            IMBuy.Click += delegate(object e, EventArgs i) {
                OP.Buy(Handle, OptionPack.App.WIN_LIVE_MSG);
            };
            //IM More
            IMMore.Click += delegate(object e, EventArgs i) {
                OP.MoreInfo(Handle, OptionPack.App.WIN_LIVE_MSG);
            };
            //DM Buy
            DMBuy.Click += delegate(object e, EventArgs i) {
                OP.Buy(Handle, OptionPack.App.WIN_MAIL);
            };
            //DM More
            DMMore.Click += delegate(object e, EventArgs i) {
                OP.MoreInfo(Handle, OptionPack.App.WIN_MAIL);
            };
            //WM Buy
            WMBuy.Click += delegate(object e, EventArgs i) {
                OP.Buy(Handle, OptionPack.App.WEB_MAIL);
            };
            //WM More
            WMMore.Click += delegate(object e, EventArgs i) {
                OP.MoreInfo(Handle, OptionPack.App.WEB_MAIL);
            };
            //DTS Buy
            DTSBuy.Click += delegate(object e, EventArgs i) {
                OP.Buy(Handle, OptionPack.App.DTS);
            };
            //DTS More
            DTSMore.Click += delegate(object e, EventArgs i) {
                OP.MoreInfo(Handle, OptionPack.App.DTS);
            };
            // Returns true in every case; nothing above can report a failure.
            return true;
        }
        /// <summary>
        /// Chooses a view by precedence. If all four apps are activated, the completion panel is
        /// shown. Otherwise, if any app has not started its trial, the trial panel is shown.
        /// Otherwise MainLayout is shown. Example: IM expired and the rest activated gives
        /// MainLayout; DM not on trial and the rest activated gives the trial panel.
        /// </summary>
        public override bool Show_Event()
        {
            // Set before any branch, so whichever view is chosen appears on an enabled page.
            Enabled = true;
            OptionPack.Status sDM = OP.GetStatus(OptionPack.App.WIN_MAIL);
            OptionPack.Status sDTS = OP.GetStatus(OptionPack.App.DTS);
            OptionPack.Status sIM = OP.GetStatus(OptionPack.App.WIN_LIVE_MSG);
            OptionPack.Status sWM = OP.GetStatus(OptionPack.App.WEB_MAIL);

            if (sDM == OptionPack.Status.OP_ACTIVED && 
                sDTS == OptionPack.Status.OP_ACTIVED && 
                sIM == OptionPack.Status.OP_ACTIVED && 
                sWM == OptionPack.Status.OP_ACTIVED)
            {
                // In each branch the two other views are hidden before the chosen one is shown.
                MainLayout.Hide();
                OPTrial.Hide_Event();
                OPComplete.Show_Event();
            }
            else if (sDM == OptionPack.Status.OP_NOT_ON_TRIAL ||
                     sDTS == OptionPack.Status.OP_NOT_ON_TRIAL ||
                     sIM == OptionPack.Status.OP_NOT_ON_TRIAL ||
                     sWM == OptionPack.Status.OP_NOT_ON_TRIAL)
            {
                MainLayout.Hide();
                OPComplete.Hide_Event();
                OPTrial.Show_Event();
            }
            else
            {
                OPTrial.Hide_Event();
                OPComplete.Hide_Event();
                MainLayout.Show();
                // Only the MainLayout branch refreshes the status labels, product blocks and panel
                // positions.
                UpdateOptionPackStatus();
            }
            // The base handler runs after the view has been chosen and filled.
            base.Show_Event();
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

        #endregion

        #region OP status loader
        /// <summary>
        /// Lays out MainLayout for the current statuses. If any app has expired, the expired label
        /// replaces the countdown. Otherwise the countdown is built from lbExpireWarning's text,
        /// whose "{{_1}}" token separates a prefix from a suffix, with GetExpireDay's value placed
        /// between them. The four product blocks and the panel stack are then updated.
        /// </summary>
        private void UpdateOptionPackStatus()
        {
            // Any exception in the layout shows the restart message and closes the window; nothing
            // is retried.
            try
            {
                // Update the Expire Day string
                if (OP.GetStatus(OptionPack.App.WIN_MAIL) == OptionPack.Status.OP_EXPIRED ||
                OP.GetStatus(OptionPack.App.DTS) == OptionPack.Status.OP_EXPIRED ||
                OP.GetStatus(OptionPack.App.WIN_LIVE_MSG) == OptionPack.Status.OP_EXPIRED ||
                OP.GetStatus(OptionPack.App.WEB_MAIL) == OptionPack.Status.OP_EXPIRED)
                {
                    // The expired label takes the countdown's position, so both states use the
                    // same slot.
                    this.lbOptionPackExpired.Top = this.lbExpireWarningShow.Top;
                    this.lbOptionPackExpired.Left = this.lbExpireWarningShow.Left;
                    this.lbOptionPackExpired.Visible = true;
                    this.lbExpireWarningShow.Visible = false;
                    this.lbNum.Visible = false;
                    this.lbDay.Visible = false;
                    // The status panel is shrunk to end at the bottom of the expired label.
                    this.StatusPanel.Height = this.lbOptionPackExpired.Top + this.lbOptionPackExpired.Height;
                }
                else
                {
                    this.lbOptionPackExpired.Visible = false;
                    this.lbExpireWarningShow.Visible = true;
                    this.lbNum.Visible = true;
                    this.lbDay.Visible = true;

                    // With a count of 2 the text is split only at the first token, so any later
                    // token stays inside the suffix.
                    string[] strTemp = this.lbExpireWarning.Text.Split(new string[] { "{{_1}}" }, 2, StringSplitOptions.None);
                    // If the text has no token, Split returns one element and the prefix and
                    // suffix labels keep whatever text they had.
                    if (strTemp != null && 2 == strTemp.Length)
                    {
                        this.lbExpireWarningShow.Text = strTemp[0].Trim();
                        this.lbDay.Text = strTemp[1].Trim();
                    }
                    // The day count is shown in its own label, between the prefix and the suffix.
                    this.lbNum.Text = OP.GetExpireDay().ToString();

                    //Ajust the lbDay's position
                    this.lbNum.Left = this.lbExpireWarningShow.Right;
                    if (this.lbNum.Height > this.lbExpireWarningShow.Height)
                    {
                        this.lbNum.Top = this.lbExpireWarningShow.Bottom - this.lbExpireWarningShow.Height;
                    }
                    else
                    {
                        this.lbNum.Top = this.lbExpireWarningShow.Top;
                    }

                    // The three labels are chained left to right: the prefix, then the number at
                    // its right edge, then the suffix at the number's right edge.
                    this.lbDay.Left = this.lbNum.Right;
                    this.lbDay.Top = this.lbExpireWarningShow.Top;
                    // By default the panel fits one line, ending at the bottom of the prefix
                    // label.
                    this.StatusPanel.Height = this.lbExpireWarningShow.Top + this.lbExpireWarningShow.Height;

                    //if width beyond the fixed width, ajust it.
                    if (this.lbDay.Right >= this.StatusPanel.Width)
                    {
                        // When the suffix reaches the panel width (510 in the designer), the
                        // number and suffix wrap onto a second line under the prefix, and the
                        // panel grows by the number's height.
                        this.lbNum.Left = this.lbExpireWarningShow.Left;
                        this.lbNum.Top = this.lbExpireWarningShow.Bottom;
                        this.lbDay.Left = this.lbNum.Right;
                        this.lbDay.Top = this.lbExpireWarningShow.Bottom;
                        this.StatusPanel.Height += this.lbNum.Height;
                    }
                }

                //Update IM product block
                AddProductBlock
                    (OptionPack.App.WIN_LIVE_MSG,
                    this.IMIcon,
                    EDS.Windows.Forms.Properties.Resources.im_activate,
                    EDS.Windows.Forms.Properties.Resources.im_activate_disabled,
                    EDS.Windows.Forms.Properties.Resources.im_expired,
                    EDS.Windows.Forms.Properties.Resources.im_expired_disabled,
                    EDS.Windows.Forms.Properties.Resources.im_trial,
                    EDS.Windows.Forms.Properties.Resources.im_trial_disable,
                    this.IMActivatedPanel,
                    this.IMTrialPanel,
                    this.IMBuy,
                    this.IMMore,
                    this.IMActivated);

                //Update DM product block
                AddProductBlock
                    (OptionPack.App.WIN_MAIL,
                    this.DesktopMailIcon,
                    EDS.Windows.Forms.Properties.Resources.desktopmail_activate,
                    EDS.Windows.Forms.Properties.Resources.desktopmail_activate_disabled,
                    EDS.Windows.Forms.Properties.Resources.desktopmail_expired,
                    EDS.Windows.Forms.Properties.Resources.desktopmail_expired_disabled,
                    EDS.Windows.Forms.Properties.Resources.desktopmail_trial,
                    EDS.Windows.Forms.Properties.Resources.desktopmail_trial_disabled,
                    this.DMActivatedPanel,
                    this.DMTrialPanel,
                    this.DMBuy,
                    this.DMMore,
                    this.DMActivated);

                //Update WM product block
                AddProductBlock
                    (OptionPack.App.WEB_MAIL,
                    this.WebMailIcon,
                    EDS.Windows.Forms.Properties.Resources.webmail_activate,
                    EDS.Windows.Forms.Properties.Resources.webmail_activate_disabled,
                    EDS.Windows.Forms.Properties.Resources.webmail_expired,
                    EDS.Windows.Forms.Properties.Resources.webmail_expired_disabled,
                    EDS.Windows.Forms.Properties.Resources.webmail_trial,
                    EDS.Windows.Forms.Properties.Resources.webmail_trial_disabled,
                    this.WMActivatedPanel,
                    this.WMTrialPanel,
                    this.WMBuy,
                    this.WMMore,
                    this.WMActivated);

                //Update DTS product block
                AddProductBlock
                    (OptionPack.App.DTS,
                    this.DTSIcon,
                    EDS.Windows.Forms.Properties.Resources.DST_activate,
                    EDS.Windows.Forms.Properties.Resources.DST_activate_disabled,
                    EDS.Windows.Forms.Properties.Resources.DST_expired,
                    EDS.Windows.Forms.Properties.Resources.DST_expired_disabled,
                    EDS.Windows.Forms.Properties.Resources.DST_trial,
                    EDS.Windows.Forms.Properties.Resources.DST_trial_disabled,
                    this.DTSActivatedPanel,
                    this.DTSTrialPanel,
                    this.DTSBuy,
                    this.DTSMore,
                    this.DTSActivated);

                //Load activation detail to ActivationPanel
                this.ActivationMsg.Text = this.lbActivationMsg.Text;
                // The trial button stays hidden here, and the Activate button is moved to a fixed
                // Top of 36 instead of its designer position of 43.
                this.lbtrynow.Visible = false;
                this.btnActivate.Top = 36;

                //Adjust ActivationPanel position
                int StatusPanelSpace = 10;
                // Gaps between the stacked panels. Example with no app expired: a one-line status
                // panel of height 37 at Top 10 puts PurchasePanel at 10+37+8=55, ActivationPanel
                // at 55+150+2=207 and RemovePanel at 207+83=290.
                int PurchasePanelSpace = 8;
                int ActivationPanelSpace = 2;
                // This repeats the any-expired test from the top of the method, reading each
                // status again; if any app has expired the gaps tighten to 3 and 0.
                if (OP.GetStatus(OptionPack.App.WIN_MAIL) == OptionPack.Status.OP_EXPIRED ||
                    OP.GetStatus(OptionPack.App.DTS) == OptionPack.Status.OP_EXPIRED ||
                    OP.GetStatus(OptionPack.App.WIN_LIVE_MSG) == OptionPack.Status.OP_EXPIRED ||
                    OP.GetStatus(OptionPack.App.WEB_MAIL) == OptionPack.Status.OP_EXPIRED)
                {
                    PurchasePanelSpace = 3;
                    ActivationPanelSpace = 0;
                }
                this.StatusPanel.Visible = true;
                this.StatusPanel.Top = StatusPanelSpace;
                this.PurchasePanel.Top = this.StatusPanel.Bottom + PurchasePanelSpace;
                this.ActivationPanel.Top = this.PurchasePanel.Bottom + ActivationPanelSpace;
                this.RemovePanel.Top = this.ActivationPanel.Bottom;
            }
            catch
            {
                // Passes IntPtr.Zero as the owner, then asks the platform to close the window.
                PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.RESTART, PluginException.ErrType.OptionPack);
                PlatformInvoke.CloseETFWindow();
            }
        }
        /// <summary>
        /// Fills one product block. The Buy, More and Activated texts are copied from the hidden
        /// shared template labels, and the trial panel is shown by default. The icon is then chosen
        /// from the app's status and its disabled flag. Only an activated app swaps the trial panel
        /// for the activated panel.
        /// </summary>
        void AddProductBlock(OptionPack.App Oap,
                             PictureBox ImgCtl,
                             System.Drawing.Image ActivateImg,
                             System.Drawing.Image ActivateDisableImg,
                             System.Drawing.Image ExpiredImg,
                             System.Drawing.Image ExpiredDisableImg,
                             System.Drawing.Image TrialImg,
                             System.Drawing.Image TrialDisableImg,
                             Panel ActivatePanel,
                             Panel TrialPanel,
                             eDSMngrNormalLabel BuyMsg,
                             eDSMngrNormalLabel MoreMsg,
                             Label ActivateMsg)
        {
            //Product Buy link
            BuyMsg.Text = this.lbBuy.Text;
            //Product More link
            MoreMsg.Text = this.lbMoreInfo.Text;
            //Product Activated message
            ActivateMsg.Text = this.lbActivated.Text;
            // Places More 5 px after Buy. Example: Buy at Left 8 with Width 49 puts More at 62.
            MoreMsg.Left = BuyMsg.Left + BuyMsg.Width + 5;

            // Reset on every call, so a block that was activated earlier falls back to the trial
            // panel unless its status is still activated.
            TrialPanel.Visible = true;
            ActivatePanel.Visible = false;

            // The disabled flag is read once and used for whichever status case applies.
            bool isDisable = OP.IsDisable(Oap);
            switch (OP.GetStatus(Oap))
            {
                case OptionPack.Status.OP_ACTIVED:              //Purchased
                    if (isDisable)
                    {
                        ImgCtl.Image = ActivateDisableImg;
                    }
                    else
                    {
                        ImgCtl.Image = ActivateImg;
                    }
                    TrialPanel.Visible = false;
                    ActivatePanel.Visible = true;
                    // The activated panel moves up into the trial panel's slot, so it does not
                    // leave a gap where the links were.
                    ActivatePanel.Top = TrialPanel.Top;
                    break;
                case OptionPack.Status.OP_EXPIRED:              //Trial and Expired
                    if (isDisable)
                    {
                        ImgCtl.Image = ExpiredDisableImg;
                    }
                    else
                    {
                        ImgCtl.Image = ExpiredImg;
                    }
                    break;
                case OptionPack.Status.OP_ON_TRIAL:             //Trialing
                    if (isDisable)
                    {
                        ImgCtl.Image = TrialDisableImg;
                    }
                    else
                    {
                        ImgCtl.Image = TrialImg;
                    }
                    break;
                // A trial that has not started uses the same icons as an expired one.
                case OptionPack.Status.OP_NOT_ON_TRIAL:         //Trial not started
                    if (isDisable)
                    {
                        ImgCtl.Image = ExpiredDisableImg;
                    }
                    else
                    {
                        ImgCtl.Image = ExpiredImg;
                    }
                    break;
                default:
                    // Any other status gets the enabled expired icon, whatever the disabled flag
                    // says.
                    ImgCtl.Image = ExpiredImg;
                    break;
            }
        }
        #endregion

        #region Eventhandle

        /// <summary>
        /// Wired to the trial button. It starts the trial with this window's handle, then reruns
        /// Show_Event, which may switch to another view.
        /// </summary>
        private void btnTrial_Click(object sender, EventArgs e)
        {
            OP.TrialStart(this.Handle);
            this.Show_Event();
        }

        /// <summary>
        /// Activates, then reruns Show_Event so the view follows the new status.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            OP.Activate();
            this.Show_Event();
        }

        /// <summary>
        /// Removal is refused while the install helper app is running. A false result from
        /// RunManager shows the restart message and skips the refresh; only a successful run
        /// redraws the page.
        /// </summary>
        private void lbRemoveOP_Click(object sender, EventArgs e)
        {
            if (ApFinder.IsRunning(ApFinder.AP.INSTALL_HELP))    
            {
                PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.OTHER_AP_RUNNING, PluginException.ErrType.ApCheck);
                return;
            }
            if (!(OP.RunManager()))
            {
                PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.RESTART, PluginException.ErrType.OptionPack);
                return;
            }
            this.Show_Event();
        }

        #endregion
    }
}
