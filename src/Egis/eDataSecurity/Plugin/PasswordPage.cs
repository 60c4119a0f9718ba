/*
 * Lays out a page with two groups of image buttons, one for the supervisor password and recovery
 * file and one for fingerprint passwords, and runs a separate executable when one is clicked.
 * Show_Event shows the fingerprint group only when Plugin_FingerPrint reports it is installed, and
 * stacks it under the first group. The fingerprint click handlers first query the fingerprint
 * status and, on failure, show a warning that takes its text from the hidden labels
 * stFPProfileInvalid or err_0014. Each picture box changes its image on hover, press, leave and
 * enable changes, and GetBitmapBySeries picks the image set that matches the model series.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Framework.PluginInterface;
using System.Management;

using EDS.Windows.Forms;

#endregion

namespace Egis.eDataSecurity.Plugin
{
    public partial class PasswordPage : BasePage
    {
        #region Override methods

        /// <summary>
        /// InitializeComponent must run first because it creates the picture boxes that the
        /// MouseLeave calls below assign images to.
        /// </summary>
        public PasswordPage()
        {
            InitializeComponent();

            // The designer sets no Image on the four picture boxes, so these calls give each one
            // its normal-state image. Passing null is fine because the handlers never read sender
            // or e.
            picChangeSuPswd_MouseLeave(null, null);
            picRetryFile_MouseLeave(null, null);
            picRegisterDefPswd_MouseLeave(null, null);
            picRegisterSuPswd_MouseLeave(null, null);
        }

        /// <summary>
        /// Returns true whatever the base call does. LoadFormUI runs before base.Load_Event.
        /// </summary>
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);

            base.Load_Event();

            return true;
        }

        public override bool Show_Event()
        {
            int iInterval = 10;
            try
            {
                // A missing plugin is turned into an exception so that one catch hides the panel.
                // Any exception thrown by IsInstalled itself also hides the panel.
                if (!Plugin_FingerPrint.IsInstalled()) { throw new Exception(); }
                FingerPrintPanel.Visible = true;
                // Example: SuPswdPanel at Top 10 with height 133 has Bottom 143, so
                // FingerPrintPanel moves to 153, overriding the designer position of 146.
                FingerPrintPanel.Top = SuPswdPanel.Bottom + iInterval;
            }
            catch
            {
                FingerPrintPanel.Visible = false;
            }

            base.Show_Event();

            return true;
        }

        /// <summary>
        /// Hide_Event and Close_Event only forward to the base class and ignore its result.
        /// </summary>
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

		/// <summary>
		/// Resets the image to the normal state, replacing the pressed image set by MouseDown. It
		/// then starts eDScsp.exe from the application directory, passing this page's window
		/// handle.
		/// </summary>
		private void picChangeSuPswd_Click(object sender, EventArgs e)
		{
			picChangeSuPswd_MouseLeave(sender, e);
			SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), this.Handle, "eDScsp.exe", "-Operation CSP");
		}

		/// <summary>
		/// This is the only launch that uses Get32ApDir instead of GetApDir.
		/// </summary>
		private void picRetryFile_Click(object sender, EventArgs e)
		{
			picRetryFile_MouseLeave(sender, e);
            SysEnv.Run_eDS_Ap(SysEnv.Get32ApDir(), this.Handle, "eDSrf.exe", "eDataSecurity");
		}

        /// <summary>
        /// The checks run in a fixed order: a missing fingerprint profile is reported first, and
        /// the accessibility failure only when a profile exists. Each failure shows a modal OK-only
        /// warning and returns without launching anything.
        /// </summary>
        private void picRegisterSuPswd_Click(object sender, EventArgs e)
        {
            picRegisterSuPswd_MouseLeave(sender, e);

            Plugin_FingerPrint.FingerPrintState stFpState = Plugin_FingerPrint.GetStatus();
            if (!stFpState.IsProfileExist)
            {
                MessageForm msgFPProfileInvalid = new MessageForm(null, "lbWarnTitle", "COMMON", null, null, tagICONTYPE.ICON_WARNING, tagBUTTON.BUTTON_OK);
                // The warning text comes from the hidden stFPProfileInvalid label, so that label's
                // Text must be filled in before this runs.
                msgFPProfileInvalid.SetDescriptionString(stFPProfileInvalid.Text);
                msgFPProfileInvalid.ShowDialog(this);
                return;
            }

            if (!stFpState.IsAccessible)
            {
                MessageForm msgFpService = new MessageForm(null, "lbWarnTitle", "COMMON", null, null, tagICONTYPE.ICON_WARNING, tagBUTTON.BUTTON_OK);
                // Uses the hidden err_0014 label's text as the description.
                msgFpService.SetDescriptionString(this.err_0014.Text);
                msgFpService.ShowDialog(this);
                return;
            }

            // The process only starts when both checks pass, with PWD_TYPE 1 for this button.
            SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), this.Handle, "eDStbmngr.exe"
                , @"-Operation SET_FP_PWD -PWD_TYPE 1");
        }

        /// <summary>
        /// Same flow as picRegisterSuPswd_Click. The only difference is that eDStbmngr.exe gets
        /// PWD_TYPE 2.
        /// </summary>
        private void picRegisterDefPswd_Click(object sender, EventArgs e)
        {
            picRegisterDefPswd_MouseLeave(sender, e);

            Plugin_FingerPrint.FingerPrintState stFpState = Plugin_FingerPrint.GetStatus();
            if (!stFpState.IsProfileExist)
            {
                MessageForm msgFPProfileInvalid = new MessageForm(null, "lbWarnTitle", "COMMON", null, null, tagICONTYPE.ICON_WARNING, tagBUTTON.BUTTON_OK);
                msgFPProfileInvalid.SetDescriptionString(stFPProfileInvalid.Text);
                msgFPProfileInvalid.ShowDialog(this);
                return;
            }

            if (!stFpState.IsAccessible)
            {
                MessageForm msgFpService = new MessageForm(null, "lbWarnTitle", "COMMON", null, null, tagICONTYPE.ICON_WARNING, tagBUTTON.BUTTON_OK);
                msgFpService.SetDescriptionString(this.err_0014.Text);
                msgFpService.ShowDialog(this);
                return;
            }

            SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), this.Handle, "eDStbmngr.exe"
                , @"-Operation SET_FP_PWD -PWD_TYPE 2");
        }

        /// <summary>
        /// Each picture box uses four image sets with the suffixes _H for hover, _N for normal (set
        /// on leave), _P for pressed and _D for disabled. Each set has a v25, an Aspire and a
        /// Travelmate variant.
        /// </summary>
        private void picChangeSuPswd_MouseEnter(object sender, EventArgs e)
        {
            picChangeSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.change_Management_H, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPassword_H, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPassword_H);
        }

        /// <summary>
        /// The Click, EnabledChanged and constructor paths also reuse this method to restore the
        /// normal image. Changing the image here changes all of them.
        /// </summary>
        private void picChangeSuPswd_MouseLeave(object sender, EventArgs e)
        {
            picChangeSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.change_Management_N, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPassword_N, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPassword_N);
        }

        private void picChangeSuPswd_MouseDown(object sender, MouseEventArgs e)
        {
            picChangeSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.change_Management_P, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPassword_P, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPassword_P);
        }

        private void picRetryFile_MouseEnter(object sender, EventArgs e)
        {
            picRetryFile.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.retry_Management_H, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdate_H, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdate_H);
        }

        private void picRetryFile_MouseLeave(object sender, EventArgs e)
        {
            picRetryFile.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.retry_Management_N, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdate_N, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdate_N);
        }

        private void picRetryFile_MouseDown(object sender, MouseEventArgs e)
        {
            picRetryFile.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.retry_Management_P, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdate_P, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdate_P);
        }

        private void picRegisterSuPswd_MouseEnter(object sender, EventArgs e)
        {
            picRegisterSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_SPW_H, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPasswordFingerprint_H, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPasswordFingerprint_H);
        }

        private void picRegisterSuPswd_MouseDown(object sender, MouseEventArgs e)
        {
            picRegisterSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_SPW_P, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPasswordFingerprint_P, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPasswordFingerprint_P);
        }

        private void picRegisterSuPswd_MouseLeave(object sender, EventArgs e)
        {
            picRegisterSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_SPW_N, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPasswordFingerprint_N, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPasswordFingerprint_N);
        }

        private void picRegisterDefPswd_MouseDown(object sender, MouseEventArgs e)
        {
            picRegisterDefPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_DEF_P, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdateFingerprint_P, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdateFingerprint_P);
        }

        private void picRegisterDefPswd_MouseEnter(object sender, EventArgs e)
        {
            picRegisterDefPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_DEF_H, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdateFingerprint_H, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdateFingerprint_H);
        }

        private void picRegisterDefPswd_MouseLeave(object sender, EventArgs e)
        {
            picRegisterDefPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_DEF_N, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdateFingerprint_N, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdateFingerprint_N);
        }

        /// <summary>
        /// When the box is enabled again it goes back to the normal image through MouseLeave. When
        /// disabled it gets the _D image. The other three EnabledChanged handlers follow the same
        /// pattern.
        /// </summary>
        private void picChangeSuPswd_EnabledChanged(object sender, EventArgs e)
        {
            if (picChangeSuPswd.Enabled == true)
                picChangeSuPswd_MouseLeave(sender, e);
            else
                picChangeSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.change_Management_D, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPassword_D, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPassword_D);
        }

        private void picRetryFile_EnabledChanged(object sender, EventArgs e)
        {
            if (picRetryFile.Enabled == true)
                picRetryFile_MouseLeave(sender, e);
            else
                picRetryFile.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.retry_Management_D, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdate_D, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdate_D);
        }

        private void picRegisterSuPswd_EnabledChanged(object sender, EventArgs e)
        {
            if (picRegisterSuPswd.Enabled == true)
                picRegisterSuPswd_MouseLeave(sender, e);
            else
                picRegisterSuPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_SPW_D, EDS.Windows.Forms.Properties.Resources.AspireIcon_ChangeSupervisorPasswordFingerprint_D, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_ChangeSupervisorPasswordFingerprint_D);
        }

        private void picRegisterDefPswd_EnabledChanged(object sender, EventArgs e)
        {
            if (picRegisterDefPswd.Enabled == true)
                picRegisterDefPswd_MouseLeave(sender, e);
            else
                picRegisterDefPswd.Image = GetBitmapBySeries(EDS.Windows.Forms.Properties.Resources.FP_Management_DEF_D, EDS.Windows.Forms.Properties.Resources.AspireIcon_RetryFileUpdateFingerprint_D, EDS.Windows.Forms.Properties.Resources.TravelmateIcon_RetryFileUpdateFingerprint_D);
        }

        /// <summary>
        /// The v25 series is checked first and wins whatever AlririoModel reports. Otherwise Aspire
        /// gets the second image, and every other series falls through to the third. Example: a
        /// series that is not v25 with CurrentSeries Travelmate returns v30TravelmateImag.
        /// </summary>
        private Bitmap GetBitmapBySeries(Bitmap v25Imag, Bitmap v30AspireImag, Bitmap v30TravelmateImag)
        {
            if (ETFModel.GetSeries == IETFModel.Series.v25)
            { return v25Imag; }

            if (AlririoModel.CurrentSeries == AlririoModel.Series.Aspire)
            { return v30AspireImag; }

            return v30TravelmateImag;
        }
    } // end of PasswordPage
} // end of namespace Egis.eDataSecurity.Plugin
