/*
 * A Windows Forms page, derived from BasePage, for the supervisor password. Load_Event sizes two
 * separator images to fit beside their heading labels and appends two timestamps from
 * eDataSecurity.GetLSPWLTime to the access and change labels. Show_Event and Hide_Event return
 * false, declining the change, while ApFinder reports matching tools running. The two link labels
 * start external executables through eDataSecurity.Run_eDS_Ap, passing this page's handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    public class PasswordPage : BasePage
    {
        private System.ComponentModel.IContainer components;
        private Alririo.Empowering.Windows.Forms.Button lbAbout;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Alririo.Empowering.Windows.Forms.Label lbChangeSuPswdRF;
        private Alririo.Empowering.Windows.Forms.Label lbLgnStstcs;
        private Alririo.Empowering.Windows.Forms.Label lbLstAcsSuPswdTime;
        private Alririo.Empowering.Windows.Forms.Label lbLstChngSuPswdTime;
        private System.Windows.Forms.PictureBox picArror1;
        private System.Windows.Forms.PictureBox picArror2;
        private IxtaToLink ixtaTo1;
        private Alririo.Empowering.eDataSecurity.Plugin.TordeRio.RunEdsApLabel lbChangeSuPswd;
        private Alririo.Empowering.eDataSecurity.Plugin.TordeRio.RunEdsApLabel lbRecoveryFile;

        public PasswordPage()
        {
            InitializeComponent();
        }
        #region Form Event
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);
            // Each separator starts 10 px past its heading's right edge. For example,
            // lbChangeSuPswdRF at X 56 with width 121 puts pictureBox1 at 187.
            pictureBox1.Left = lbChangeSuPswdRF.Location.X + lbChangeSuPswdRF.Size.Width + 10;
            pictureBox2.Left = lbLgnStstcs.Location.X + lbLgnStstcs.Size.Width + 10;
            
            // The separator stretches to 30 px short of the page's right edge. On a 600 px wide
            // page, 600 − 187 − 30 gives a width of 383.
            this.pictureBox1.Size = new System.Drawing.Size(this.Size.Width - this.pictureBox1.Left - 30, this.pictureBox1.Size.Height);
            this.pictureBox2.Size = new System.Drawing.Size(this.Size.Width - this.pictureBox2.Left - 30, this.pictureBox2.Size.Height);

            //Get TimeStamp
            string lastAccessTime = "";
            string lastChangeTime = "";
            uint ret = eDataSecurity.GetLSPWLTime(ref lastAccessTime, ref lastChangeTime);
            // Only a return of 0 fills the labels. Any other code leaves their text unchanged.
            if (ret == eDataSecurity.HT_Success)
            {
                this.lbLstAcsSuPswdTime.Text += " " + lastAccessTime;
                this.lbLstChngSuPswdTime.Text += " " + lastChangeTime;
            }
            else
            {
                // Reports the failure as REBOOT_AND_REINATALL with the returned status. Loading still
                // continues and returns true.
                PluginException.ShowErrMsg(this.Handle, (int)PluginException.MsgMap.REBOOT_AND_REINATALL, ret);
            }


            base.Load_Event();
            return true;
        }
        public override bool Show_Event()
        {
            // Checks against every tool flag. A true result brings up other windows and refuses
            // the show.
            if (ApFinder.CheckEDSAllApRunning(this.Handle, ApFinder.CheckEnum.All) == true)
            {
                PlatformInvoke.Invoke_eDSWindows();
                PlatformInvoke.CloseETFWindow();
                return false;
            }
            else
            {
                base.Show_Event();
                return true;
            }
        }
        public override bool Hide_Event()
        {
            // Hiding checks only the FES and ManageRegistry flags, combined bitwise, which is
            // narrower than the show check.
            if (ApFinder.CheckEDSAllApRunning((this.Handle), ApFinder.CheckEnum.FES | ApFinder.CheckEnum.ManageRegistry))
            {
                PlatformInvoke.CloseETFWindow();
                return false;
            }
            else
            {
                base.Hide_Event();
                return true;
            }
        }

        public override bool Close_Event()
        {
            base.Close_Event();
            return true;
        }
        #endregion
        private void lbChangeSuPswd_Click(object sender, EventArgs e)
        {
            // The page handle is passed so the launch can be tied to this window.
            eDataSecurity.Run_eDS_Ap(this.Handle, "eDScsp.exe", "eDataSecurity");
        }
        private void lbRecoveryFile_Click(object sender, EventArgs e)
        {
            eDataSecurity.Run_eDS_Ap(this.Handle, "eDSrf.exe", "eDataSecurity");
        }

        private void lbAbout_Click(object sender, EventArgs e)
        {
            AboutForm AboutBox = new AboutForm();
            // Modal: this call blocks until the About box closes.
            AboutBox.ShowDialog(this);
            AboutBox.Dispose();
        }
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordPage));
            this.lbAbout = new Alririo.Empowering.Windows.Forms.Button();
            this.lbChangeSuPswdRF = new Alririo.Empowering.Windows.Forms.Label();
            this.lbLgnStstcs = new Alririo.Empowering.Windows.Forms.Label();
            this.lbLstAcsSuPswdTime = new Alririo.Empowering.Windows.Forms.Label();
            this.lbLstChngSuPswdTime = new Alririo.Empowering.Windows.Forms.Label();
            this.picArror2 = new System.Windows.Forms.PictureBox();
            this.picArror1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ixtaTo1 = new IxtaToLink();
            this.lbChangeSuPswd = new Alririo.Empowering.eDataSecurity.Plugin.TordeRio.RunEdsApLabel();
            this.lbRecoveryFile = new Alririo.Empowering.eDataSecurity.Plugin.TordeRio.RunEdsApLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picArror2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArror1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixtaTo1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbAbout
            // 
            this.lbAbout.AutoResizeWithText = true;
            this.lbAbout.ButtonIcon = null;
            this.lbAbout.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
            this.lbAbout.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbAbout.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lbAbout.Location = new System.Drawing.Point(56, 380);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(105, 26);
            this.lbAbout.TabIndex = 0;
            this.lbAbout.Tag = "eDSmanager";
            this.lbAbout.Text = "lbAbout";
            this.lbAbout.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbAbout.UseVisualStyleBackColor = false;
            this.lbAbout.Click += new System.EventHandler(this.lbAbout_Click);
            // 
            // lbChangeSuPswdRF
            // 
            this.lbChangeSuPswdRF.AutoSize = true;
            this.lbChangeSuPswdRF.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbChangeSuPswdRF.DrawLine = false;
            this.lbChangeSuPswdRF.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbChangeSuPswdRF.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbChangeSuPswdRF.Image = null;
            this.lbChangeSuPswdRF.Image2 = null;
            this.lbChangeSuPswdRF.ImageCount = 0;
            this.lbChangeSuPswdRF.Location = new System.Drawing.Point(56, 56);
            this.lbChangeSuPswdRF.Name = "lbChangeSuPswdRF";
            this.lbChangeSuPswdRF.Size = new System.Drawing.Size(121, 15);
            this.lbChangeSuPswdRF.TabIndex = 4;
            this.lbChangeSuPswdRF.Tag = "eDSmanager";
            this.lbChangeSuPswdRF.Text = "lbChangeSuPswdRF";
            this.lbChangeSuPswdRF.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbLgnStstcs
            // 
            this.lbLgnStstcs.AutoSize = true;
            this.lbLgnStstcs.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbLgnStstcs.DrawLine = false;
            this.lbLgnStstcs.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbLgnStstcs.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbLgnStstcs.Image = null;
            this.lbLgnStstcs.Image2 = null;
            this.lbLgnStstcs.ImageCount = 0;
            this.lbLgnStstcs.Location = new System.Drawing.Point(56, 184);
            this.lbLgnStstcs.Name = "lbLgnStstcs";
            this.lbLgnStstcs.Size = new System.Drawing.Size(75, 15);
            this.lbLgnStstcs.TabIndex = 5;
            this.lbLgnStstcs.Tag = "eDSmanager";
            this.lbLgnStstcs.Text = "lbLgnStstcs";
            this.lbLgnStstcs.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbLstAcsSuPswdTime
            // 
            this.lbLstAcsSuPswdTime.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbLstAcsSuPswdTime.DrawLine = false;
            this.lbLstAcsSuPswdTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbLstAcsSuPswdTime.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbLstAcsSuPswdTime.Image = null;
            this.lbLstAcsSuPswdTime.Image2 = null;
            this.lbLstAcsSuPswdTime.ImageCount = 0;
            this.lbLstAcsSuPswdTime.Location = new System.Drawing.Point(56, 224);
            this.lbLstAcsSuPswdTime.Name = "lbLstAcsSuPswdTime";
            this.lbLstAcsSuPswdTime.Size = new System.Drawing.Size(400, 31);
            this.lbLstAcsSuPswdTime.TabIndex = 7;
            this.lbLstAcsSuPswdTime.Tag = "eDSmanager";
            this.lbLstAcsSuPswdTime.Text = "lbLstAcsSuPswdTime";
            this.lbLstAcsSuPswdTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLstChngSuPswdTime
            // 
            this.lbLstChngSuPswdTime.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbLstChngSuPswdTime.DrawLine = false;
            this.lbLstChngSuPswdTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbLstChngSuPswdTime.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbLstChngSuPswdTime.Image = null;
            this.lbLstChngSuPswdTime.Image2 = null;
            this.lbLstChngSuPswdTime.ImageCount = 0;
            this.lbLstChngSuPswdTime.Location = new System.Drawing.Point(56, 264);
            this.lbLstChngSuPswdTime.Name = "lbLstChngSuPswdTime";
            this.lbLstChngSuPswdTime.Size = new System.Drawing.Size(400, 37);
            this.lbLstChngSuPswdTime.TabIndex = 8;
            this.lbLstChngSuPswdTime.Tag = "eDSmanager";
            this.lbLstChngSuPswdTime.Text = "lbLstChngSuPswdTime";
            this.lbLstChngSuPswdTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picArror2
            // 
            this.picArror2.Image = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.Arror_N;
            this.picArror2.Location = new System.Drawing.Point(56, 139);
            this.picArror2.Name = "picArror2";
            this.picArror2.Size = new System.Drawing.Size(16, 16);
            this.picArror2.TabIndex = 12;
            this.picArror2.TabStop = false;
            // 
            // picArror1
            // 
            this.picArror1.Image = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.Arror_N;
            this.picArror1.Location = new System.Drawing.Point(56, 98);
            this.picArror1.Name = "picArror1";
            this.picArror1.Size = new System.Drawing.Size(16, 16);
            this.picArror1.TabIndex = 11;
            this.picArror1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.SpLine_560;
            this.pictureBox2.Location = new System.Drawing.Point(56, 198);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(400, 8);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.SpLine_560;
            this.pictureBox1.Location = new System.Drawing.Point(56, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 8);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ixtaTo1
            // 
            this.ixtaTo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ixtaTo1.Image = ((System.Drawing.Image)(resources.GetObject("ixtaTo1.Image")));
            this.ixtaTo1.Location = new System.Drawing.Point(24, 420);
            this.ixtaTo1.Name = "ixtaTo1";
            this.ixtaTo1.Size = new System.Drawing.Size(120, 30);
            this.ixtaTo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ixtaTo1.TabIndex = 13;
            this.ixtaTo1.TabStop = false;
            // 
            // lbChangeSuPswd
            // 
            this.lbChangeSuPswd.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbChangeSuPswd.DrawLine = false;
            this.lbChangeSuPswd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbChangeSuPswd.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbChangeSuPswd.Image = null;
            this.lbChangeSuPswd.Image2 = null;
            this.lbChangeSuPswd.ImageCount = 0;
            this.lbChangeSuPswd.Location = new System.Drawing.Point(80, 96);
            this.lbChangeSuPswd.Name = "lbChangeSuPswd";
            this.lbChangeSuPswd.Size = new System.Drawing.Size(376, 31);
            this.lbChangeSuPswd.TabIndex = 14;
            this.lbChangeSuPswd.Tag = "eDSmanager";
            this.lbChangeSuPswd.Text = "lbChangeSuPswd";
            this.lbChangeSuPswd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbChangeSuPswd.Click += new System.EventHandler(this.lbChangeSuPswd_Click);
            // 
            // lbRecoveryFile
            // 
            this.lbRecoveryFile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbRecoveryFile.DrawLine = false;
            this.lbRecoveryFile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRecoveryFile.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbRecoveryFile.Image = null;
            this.lbRecoveryFile.Image2 = null;
            this.lbRecoveryFile.ImageCount = 0;
            this.lbRecoveryFile.Location = new System.Drawing.Point(80, 136);
            this.lbRecoveryFile.Name = "lbRecoveryFile";
            this.lbRecoveryFile.Size = new System.Drawing.Size(376, 38);
            this.lbRecoveryFile.TabIndex = 15;
            this.lbRecoveryFile.Tag = "eDSmanager";
            this.lbRecoveryFile.Text = "lbRecoveryFile";
            this.lbRecoveryFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRecoveryFile.Click += new System.EventHandler(this.lbRecoveryFile_Click);
            // 
            // PasswordPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbRecoveryFile);
            this.Controls.Add(this.lbChangeSuPswd);
            this.Controls.Add(this.ixtaTo1);
            this.Controls.Add(this.picArror2);
            this.Controls.Add(this.picArror1);
            this.Controls.Add(this.lbLstChngSuPswdTime);
            this.Controls.Add(this.lbLstAcsSuPswdTime);
            this.Controls.Add(this.lbLgnStstcs);
            this.Controls.Add(this.lbChangeSuPswdRF);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbAbout);
            this.Name = "PasswordPage";
            ((System.ComponentModel.ISupportInitialize)(this.picArror2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArror1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixtaTo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
