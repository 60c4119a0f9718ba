/*
 * Dialog that offers a trial or a purchase of an option pack, and swaps the panel's picture as the
 * mouse crosses hotspot regions. On load it applies the ini-file UI text, enables the trial button
 * only when the DTS status is OP_NOT_ON_TRIAL, and then creates the panel's Graphics object. Mouse
 * moves test four hidden picture boxes in order and draw the matching image, or the default image
 * when none is hit. Either button calls OptionPack with the form handle and then closes the
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EDS.Windows.Forms;
using Egis.eDataSecurity.Plugin;


namespace Egis.eDataSecurity.Plugin
{
    public partial class OptionPackIntro : eDSDialog
    {
        private Graphics	MainPanelGraphics;
        /// <summary>
        /// Starts at -1 so the first draw always happens. 0 is the default picture and 1 to 4 are
        /// the hotspots.
        /// </summary>
        private int lastImageNo = -1;

        public OptionPackIntro()
        {
            InitializeComponent();
        }

        private void picIM_MouseEnter(object sender, EventArgs e)
        {
        }

        private void picDesktopMail_MouseEnter(object sender, EventArgs e)
        {
        }

        private void picWebMail_MouseEnter(object sender, EventArgs e)
        {
        }

        private void picDTS_MouseEnter(object sender, EventArgs e)
        {
        }

        private void Intro_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws only when the image number changes, so moves within one region do not repaint.
        /// Drawing needs MainPanelGraphics, which is set at the end of Load. The image is disposed
        /// in every case, so callers must not use it afterwards.
        /// </summary>
        private void DrawStrategy(int imageNo, Image image)
        {
            if (MainPanelGraphics != null && imageNo != lastImageNo)
            {
                MainPanelGraphics.DrawImage(image, 0, 0, image.Width, image.Height);
                lastImageNo = imageNo;
            }
            image.Dispose();
        }

        private void OptionPackIntro_Load(object sender, EventArgs e)
        {
            IniFile.LoadFormUI(this);

            String strTitle = IniFile.get_INIValue("OptionPack", "lbOptionPackFormTitle");
            // A null or empty value keeps the designer's title.
            if ((strTitle != "") && (strTitle != null)) {
                Text = strTitle;
            }

            if (OptionPack.Status.OP_NOT_ON_TRIAL == OptionPack.Instance.GetStatus(OptionPack.App.DTS))
            {
                lbtrynow.Enabled = true;
            }
            else
            {
                lbtrynow.Enabled = false;
            }
            MainPanelGraphics  = MainPanel.CreateGraphics();
        }

        private void lbtrynow_Click(object sender, EventArgs e)
        {
            OptionPack.Instance.TrialStart(Handle);
            Close();
        }

        private void lbBuy_Click(object sender, EventArgs e)
        {
            OptionPack.Instance.Buy(Handle, OptionPack.App.DTS);
            Close();
        }

        private void MainPanel_MouseMove(object sender, MouseEventArgs e) {
            // The first hit wins. Each image that MouseDetect does not draw is disposed there.
            if (!MouseDetect(e, picIM, 1, EDS.Windows.Forms.Properties.Resources.Intro_IM))
                if (!MouseDetect(e, picDesktopMail, 2, EDS.Windows.Forms.Properties.Resources.Intro_DM))
                    if (!MouseDetect(e, picWebMail, 3, EDS.Windows.Forms.Properties.Resources.Intro_WM))
                        if (!MouseDetect(e, picDTS, 4, EDS.Windows.Forms.Properties.Resources.Intro_DST))
                            DrawStrategy(0, EDS.Windows.Forms.Properties.Resources.Intro_More);
        }

        private bool MouseDetect(MouseEventArgs e, Control Ctl, int imageNo, Image image) {
            // Both edges are inclusive. picIM spans X 26–66 and picDesktopMail starts at X 66, so
            // at X=66, Y 68–83 picIM wins because it is tested first.
            if (e.X >= Ctl.Left && e.Y >= Ctl.Top && e.X <= Ctl.Left + Ctl.Width && e.Y <= Ctl.Top + Ctl.Height) {
                DrawStrategy(imageNo, image);
                return true;
            }
            image.Dispose();
            return false;
        }
    }
}
