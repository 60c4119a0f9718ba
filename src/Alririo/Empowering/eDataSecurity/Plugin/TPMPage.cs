/*
 * Shows a settings page with two clickable labels that switch disk encryption with or without the
 * TPM. Only the label for the mode not currently in effect is enabled, and a click re-reads the
 * mode before running eDScsp.exe with argument 1 or 0. Show and hide events first check the
 * running eDS processes and, on a positive check, close the ETF window and return false.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    using System;
    using Alririo.Empowering.eDataSecurity.Plugin.TordeRio;
    using System.Windows.Forms;
    using Alririo.Empowering.Windows.Forms;
    using PictureBox = System.Windows.Forms.PictureBox;

    
    /// <summary>
    /// TPM encryption settings page.
    /// </summary>
    public partial class TPMPage : BasePage
    {
        #region UI Members
        private PictureBox picArror2;
        private PictureBox picArror1;
        private Alririo.Empowering.Windows.Forms.Label lbNote;
        private Alririo.Empowering.Windows.Forms.Label lbTPMIntegration;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Alririo.Empowering.Windows.Forms.Label lbTPMIntegNote1;
        private Alririo.Empowering.Windows.Forms.Label lbTPMIntegNote2;
        private IxtaToLink ixtaTo1;
        private RunEdsApLabel lbEncWithoutTPM;
        private RunEdsApLabel lbEncWithTPM;
        #endregion

        #region Constructor
        public TPMPage()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Overrided methods

        /// <summary>
        /// To handle Load_Event notification form Store
        /// </summary>
        /// <returns>true for success, false for failure</returns>
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);
            // Runs after LoadFormUI so both localized texts are joined; the second label stays
            // hidden in the designer, so its text appears only here. Each further Load_Event call
            // appends it again.
            lbTPMIntegNote1.Text += "\n\n" + lbTPMIntegNote2.Text;
            base.Load_Event();
            return true;
        }

        /// <summary>
        /// To handle Show_Event notification form Store
        /// </summary>
        /// <returns>true for success, false for failure</returns>
        public override bool Show_Event()
        {
            #region // Check all eDS feature is enable or not
            // On a positive check the page hands over to the eDS windows, closes the ETF window
            // and skips the button update.
            if (ApFinder.CheckEDSAllApRunning(base.Handle,ApFinder.CheckEnum.All))
            {
                PlatformInvoke.Invoke_eDSWindows();
                PlatformInvoke.CloseETFWindow();
                return false;
            }
            #endregion
            UpdataTPMButton();
            base.Show_Event();
            return true;
        }

        /// <summary>
        /// To handle Hide_Event notification form
        /// </summary>
        /// <returns>true for success, false for failure</returns>
        public override bool Hide_Event()
        {
            #region // Check all eDS feature is enable or not
            // The two flags are combined, so one call covers both checks.
            if (ApFinder.CheckEDSAllApRunning(base.Handle,ApFinder.CheckEnum.FES|ApFinder.CheckEnum.ManageRegistry))
            {
                PlatformInvoke.CloseETFWindow();
                return false;
            }
            #endregion

            base.Hide_Event();
            return true;
        }


        public override bool Close_Event()
        {
            base.Close_Event();
            return true;
        }


        #endregion

        #region Inner methods
        /// <summary>
        /// Enables exactly one of the two labels, the one that would switch away from the current
        /// mode.
        /// </summary>
        void UpdataTPMButton()
        {
            if (eDataSecurity.IsEncWithTPM())
            {
                lbEncWithTPM.Enabled = false;
                lbEncWithoutTPM.Enabled = true;
            }
            else
            {
                lbEncWithTPM.Enabled = true;
                lbEncWithoutTPM.Enabled = false;
            }
                
        }

        void lbEncWithTPM_Click(object sender, EventArgs e)
        {
            // Re-reads the mode before acting, so a click on a label made stale by an outside
            // change runs nothing.
            UpdataTPMButton();
            if (lbEncWithTPM.Enabled)
            {
                eDataSecurity.Run_eDS_Ap(Handle, @"eDScsp.exe", @"-TPM_STATUS_MUTATION 1");
            }
        }


        void lbEncWithoutTPM_Click(object sender, EventArgs e)
        {
            UpdataTPMButton();
            if (lbEncWithoutTPM.Enabled)
            {
                eDataSecurity.Run_eDS_Ap(Handle, @"eDScsp.exe", @"-TPM_STATUS_MUTATION 0");
            }
        }

        #endregion

 
    }
    
}
