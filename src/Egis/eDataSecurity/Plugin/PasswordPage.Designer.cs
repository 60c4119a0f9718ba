namespace Egis.eDataSecurity.Plugin
{
    partial class PasswordPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordPage));
            this.SuPswdPanel = new System.Windows.Forms.Panel();
            this.hT_Separation1 = new EDS.Windows.Forms.eDSSeparation();
            this.lbRecoveryFile = new EDS.Windows.Forms.eDSLabel();
            this.lbChangeSuPswdRF = new EDS.Windows.Forms.eDSLabel();
            this.picRetryFile = new System.Windows.Forms.PictureBox();
            this.picChangeSuPswd = new System.Windows.Forms.PictureBox();
            this.lbChangeSuPswdRFSet = new EDS.Windows.Forms.eDSLabel();
            this.FingerPrintPanel = new System.Windows.Forms.Panel();
            this.hT_Separation3 = new EDS.Windows.Forms.eDSSeparation();
            this.lbFPManagerDefPswd = new EDS.Windows.Forms.eDSLabel();
            this.lbFPManagerSuPswd = new EDS.Windows.Forms.eDSLabel();
            this.picRegisterDefPswd = new System.Windows.Forms.PictureBox();
            this.picRegisterSuPswd = new System.Windows.Forms.PictureBox();
            this.lbFPManagerTitle = new EDS.Windows.Forms.eDSLabel();
            this.err_0014 = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.stFPProfileInvalid = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            this.SuPswdPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRetryFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeSuPswd)).BeginInit();
            this.FingerPrintPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterDefPswd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterSuPswd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // SuPswdPanel
            // 
            this.SuPswdPanel.Controls.Add(this.hT_Separation1);
            this.SuPswdPanel.Controls.Add(this.lbRecoveryFile);
            this.SuPswdPanel.Controls.Add(this.lbChangeSuPswdRF);
            this.SuPswdPanel.Controls.Add(this.picRetryFile);
            this.SuPswdPanel.Controls.Add(this.picChangeSuPswd);
            this.SuPswdPanel.Controls.Add(this.lbChangeSuPswdRFSet);
            this.SuPswdPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SuPswdPanel.Location = new System.Drawing.Point(20, 10);
            this.SuPswdPanel.Name = "SuPswdPanel";
            this.SuPswdPanel.Size = new System.Drawing.Size(475, 133);
            this.SuPswdPanel.TabIndex = 22;
            // 
            // hT_Separation1
            // 
            this.hT_Separation1.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation1.BackgroundImage")));
            this.hT_Separation1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation1.Location = new System.Drawing.Point(0, 22);
            this.hT_Separation1.Margin = new System.Windows.Forms.Padding(0);
            this.hT_Separation1.Name = "hT_Separation1";
            this.hT_Separation1.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation1.TabIndex = 25;
            this.hT_Separation1.TabStop = false;
            // 
            // lbRecoveryFile
            // 
            this.lbRecoveryFile.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbRecoveryFile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbRecoveryFile.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbRecoveryFile.Location = new System.Drawing.Point(81, 83);
            this.lbRecoveryFile.Margin = new System.Windows.Forms.Padding(0);
            this.lbRecoveryFile.Name = "lbRecoveryFile";
            this.lbRecoveryFile.Size = new System.Drawing.Size(365, 35);
            this.lbRecoveryFile.TabIndex = 24;
            this.lbRecoveryFile.Tag = "eDSmanager";
            this.lbRecoveryFile.Text = "lbRecoveryFile";
            this.lbRecoveryFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRecoveryFile.UseMnemonic = false;
            // 
            // lbChangeSuPswdRF
            // 
            this.lbChangeSuPswdRF.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbChangeSuPswdRF.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbChangeSuPswdRF.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbChangeSuPswdRF.Location = new System.Drawing.Point(81, 32);
            this.lbChangeSuPswdRF.Margin = new System.Windows.Forms.Padding(0);
            this.lbChangeSuPswdRF.Name = "lbChangeSuPswdRF";
            this.lbChangeSuPswdRF.Size = new System.Drawing.Size(367, 35);
            this.lbChangeSuPswdRF.TabIndex = 23;
            this.lbChangeSuPswdRF.Tag = "eDSmanager";
            this.lbChangeSuPswdRF.Text = "lbChangeSuPswdRF";
            this.lbChangeSuPswdRF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbChangeSuPswdRF.UseMnemonic = false;
            // 
            // picRetryFile
            // 
            this.picRetryFile.Location = new System.Drawing.Point(20, 81);
            this.picRetryFile.Margin = new System.Windows.Forms.Padding(0);
            this.picRetryFile.Name = "picRetryFile";
            this.picRetryFile.Size = new System.Drawing.Size(48, 48);
            this.picRetryFile.TabIndex = 22;
            this.picRetryFile.TabStop = false;
            this.picRetryFile.MouseLeave += new System.EventHandler(this.picRetryFile_MouseLeave);
            this.picRetryFile.Click += new System.EventHandler(this.picRetryFile_Click);
            this.picRetryFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRetryFile_MouseDown);
            this.picRetryFile.MouseEnter += new System.EventHandler(this.picRetryFile_MouseEnter);
            this.picRetryFile.EnabledChanged += new System.EventHandler(this.picRetryFile_EnabledChanged);
            // 
            // picChangeSuPswd
            // 
            this.picChangeSuPswd.Location = new System.Drawing.Point(20, 28);
            this.picChangeSuPswd.Margin = new System.Windows.Forms.Padding(0);
            this.picChangeSuPswd.Name = "picChangeSuPswd";
            this.picChangeSuPswd.Size = new System.Drawing.Size(48, 48);
            this.picChangeSuPswd.TabIndex = 21;
            this.picChangeSuPswd.TabStop = false;
            this.picChangeSuPswd.MouseLeave += new System.EventHandler(this.picChangeSuPswd_MouseLeave);
            this.picChangeSuPswd.Click += new System.EventHandler(this.picChangeSuPswd_Click);
            this.picChangeSuPswd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picChangeSuPswd_MouseDown);
            this.picChangeSuPswd.MouseEnter += new System.EventHandler(this.picChangeSuPswd_MouseEnter);
            this.picChangeSuPswd.EnabledChanged += new System.EventHandler(this.picChangeSuPswd_EnabledChanged);
            // 
            // lbChangeSuPswdRFSet
            // 
            this.lbChangeSuPswdRFSet.AutoSize = true;
            this.lbChangeSuPswdRFSet.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbChangeSuPswdRFSet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbChangeSuPswdRFSet.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbChangeSuPswdRFSet.Location = new System.Drawing.Point(0, 0);
            this.lbChangeSuPswdRFSet.Margin = new System.Windows.Forms.Padding(0);
            this.lbChangeSuPswdRFSet.MaximumSize = new System.Drawing.Size(480, 0);
            this.lbChangeSuPswdRFSet.Name = "lbChangeSuPswdRFSet";
            this.lbChangeSuPswdRFSet.Size = new System.Drawing.Size(140, 15);
            this.lbChangeSuPswdRFSet.TabIndex = 20;
            this.lbChangeSuPswdRFSet.Tag = "eDSmanager";
            this.lbChangeSuPswdRFSet.Text = "lbChangeSuPswdRFSet";
            this.lbChangeSuPswdRFSet.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbChangeSuPswdRFSet.UseMnemonic = false;
            // 
            // FingerPrintPanel
            // 
            this.FingerPrintPanel.Controls.Add(this.hT_Separation3);
            this.FingerPrintPanel.Controls.Add(this.lbFPManagerDefPswd);
            this.FingerPrintPanel.Controls.Add(this.lbFPManagerSuPswd);
            this.FingerPrintPanel.Controls.Add(this.picRegisterDefPswd);
            this.FingerPrintPanel.Controls.Add(this.picRegisterSuPswd);
            this.FingerPrintPanel.Controls.Add(this.lbFPManagerTitle);
            this.FingerPrintPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FingerPrintPanel.Location = new System.Drawing.Point(20, 146);
            this.FingerPrintPanel.Name = "FingerPrintPanel";
            this.FingerPrintPanel.Size = new System.Drawing.Size(475, 133);
            this.FingerPrintPanel.TabIndex = 23;
            // 
            // hT_Separation3
            // 
            this.hT_Separation3.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation3.BackgroundImage")));
            this.hT_Separation3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation3.Location = new System.Drawing.Point(0, 22);
            this.hT_Separation3.Margin = new System.Windows.Forms.Padding(0);
            this.hT_Separation3.Name = "hT_Separation3";
            this.hT_Separation3.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation3.TabIndex = 25;
            this.hT_Separation3.TabStop = false;
            // 
            // lbFPManagerDefPswd
            // 
            this.lbFPManagerDefPswd.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbFPManagerDefPswd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFPManagerDefPswd.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbFPManagerDefPswd.Location = new System.Drawing.Point(81, 83);
            this.lbFPManagerDefPswd.Margin = new System.Windows.Forms.Padding(0);
            this.lbFPManagerDefPswd.Name = "lbFPManagerDefPswd";
            this.lbFPManagerDefPswd.Size = new System.Drawing.Size(365, 35);
            this.lbFPManagerDefPswd.TabIndex = 24;
            this.lbFPManagerDefPswd.Tag = "FingerPrint";
            this.lbFPManagerDefPswd.Text = "lbFPManagerDefPswd";
            this.lbFPManagerDefPswd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFPManagerDefPswd.UseMnemonic = false;
            // 
            // lbFPManagerSuPswd
            // 
            this.lbFPManagerSuPswd.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbFPManagerSuPswd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFPManagerSuPswd.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbFPManagerSuPswd.Location = new System.Drawing.Point(81, 32);
            this.lbFPManagerSuPswd.Margin = new System.Windows.Forms.Padding(0);
            this.lbFPManagerSuPswd.Name = "lbFPManagerSuPswd";
            this.lbFPManagerSuPswd.Size = new System.Drawing.Size(367, 35);
            this.lbFPManagerSuPswd.TabIndex = 23;
            this.lbFPManagerSuPswd.Tag = "FingerPrint";
            this.lbFPManagerSuPswd.Text = "lbFPManagerSuPswd";
            this.lbFPManagerSuPswd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFPManagerSuPswd.UseMnemonic = false;
            // 
            // picRegisterDefPswd
            // 
            this.picRegisterDefPswd.Location = new System.Drawing.Point(20, 81);
            this.picRegisterDefPswd.Margin = new System.Windows.Forms.Padding(0);
            this.picRegisterDefPswd.Name = "picRegisterDefPswd";
            this.picRegisterDefPswd.Size = new System.Drawing.Size(48, 48);
            this.picRegisterDefPswd.TabIndex = 22;
            this.picRegisterDefPswd.TabStop = false;
            this.picRegisterDefPswd.MouseLeave += new System.EventHandler(this.picRegisterDefPswd_MouseLeave);
            this.picRegisterDefPswd.Click += new System.EventHandler(this.picRegisterDefPswd_Click);
            this.picRegisterDefPswd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRegisterDefPswd_MouseDown);
            this.picRegisterDefPswd.MouseEnter += new System.EventHandler(this.picRegisterDefPswd_MouseEnter);
            this.picRegisterDefPswd.EnabledChanged += new System.EventHandler(this.picRegisterDefPswd_EnabledChanged);
            // 
            // picRegisterSuPswd
            // 
            this.picRegisterSuPswd.Location = new System.Drawing.Point(20, 28);
            this.picRegisterSuPswd.Margin = new System.Windows.Forms.Padding(0);
            this.picRegisterSuPswd.Name = "picRegisterSuPswd";
            this.picRegisterSuPswd.Size = new System.Drawing.Size(48, 48);
            this.picRegisterSuPswd.TabIndex = 21;
            this.picRegisterSuPswd.TabStop = false;
            this.picRegisterSuPswd.MouseLeave += new System.EventHandler(this.picRegisterSuPswd_MouseLeave);
            this.picRegisterSuPswd.Click += new System.EventHandler(this.picRegisterSuPswd_Click);
            this.picRegisterSuPswd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRegisterSuPswd_MouseDown);
            this.picRegisterSuPswd.MouseEnter += new System.EventHandler(this.picRegisterSuPswd_MouseEnter);
            this.picRegisterSuPswd.EnabledChanged += new System.EventHandler(this.picRegisterSuPswd_EnabledChanged);
            // 
            // lbFPManagerTitle
            // 
            this.lbFPManagerTitle.AutoSize = true;
            this.lbFPManagerTitle.BackColor = System.Drawing.Color.FromArgb(194, 207, 218);
            this.lbFPManagerTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbFPManagerTitle.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbFPManagerTitle.Location = new System.Drawing.Point(0, 0);
            this.lbFPManagerTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbFPManagerTitle.MaximumSize = new System.Drawing.Size(480, 0);
            this.lbFPManagerTitle.Name = "lbFPManagerTitle";
            this.lbFPManagerTitle.Size = new System.Drawing.Size(105, 15);
            this.lbFPManagerTitle.TabIndex = 20;
            this.lbFPManagerTitle.Tag = "FingerPrint";
            this.lbFPManagerTitle.Text = "lbFPManagerTitle";
            this.lbFPManagerTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbFPManagerTitle.UseMnemonic = false;
            // 
            // err_0014
            // 
            this.err_0014.AutoSize = true;
            this.err_0014.BackColor = System.Drawing.Color.Transparent;
            this.err_0014.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.err_0014.ForeColor = System.Drawing.Color.Black;
            this.err_0014.Location = new System.Drawing.Point(277, 0);
            this.err_0014.Name = "err_0014";
            this.err_0014.Size = new System.Drawing.Size(57, 15);
            this.err_0014.TabIndex = 25;
            this.err_0014.Tag = "ERROR";
            this.err_0014.Text = "err_0014";
            this.err_0014.UseMnemonic = false;
            this.err_0014.Visible = false;
            // 
            // stFPProfileInvalid
            // 
            this.stFPProfileInvalid.AutoSize = true;
            this.stFPProfileInvalid.BackColor = System.Drawing.Color.Transparent;
            this.stFPProfileInvalid.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stFPProfileInvalid.ForeColor = System.Drawing.Color.Black;
            this.stFPProfileInvalid.Location = new System.Drawing.Point(362, 0);
            this.stFPProfileInvalid.Name = "stFPProfileInvalid";
            this.stFPProfileInvalid.Size = new System.Drawing.Size(102, 15);
            this.stFPProfileInvalid.TabIndex = 24;
            this.stFPProfileInvalid.Tag = "FingerPrint";
            this.stFPProfileInvalid.Text = "stFPProfileInvalid";
            this.stFPProfileInvalid.UseMnemonic = false;
            this.stFPProfileInvalid.Visible = false;
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 84;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // PasswordPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.eDSPoweredByLogo1);
            this.Controls.Add(this.err_0014);
            this.Controls.Add(this.stFPProfileInvalid);
            this.Controls.Add(this.FingerPrintPanel);
            this.Controls.Add(this.SuPswdPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.Name = "PasswordPage";
            this.SuPswdPanel.ResumeLayout(false);
            this.SuPswdPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRetryFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeSuPswd)).EndInit();
            this.FingerPrintPanel.ResumeLayout(false);
            this.FingerPrintPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterDefPswd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterSuPswd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel SuPswdPanel;
        private EDS.Windows.Forms.eDSSeparation hT_Separation1;
        private EDS.Windows.Forms.eDSLabel lbRecoveryFile;
        private EDS.Windows.Forms.eDSLabel lbChangeSuPswdRF;
        private System.Windows.Forms.PictureBox picRetryFile;
        private System.Windows.Forms.PictureBox picChangeSuPswd;
        private EDS.Windows.Forms.eDSLabel lbChangeSuPswdRFSet;
        private System.Windows.Forms.Panel FingerPrintPanel;
        private EDS.Windows.Forms.eDSSeparation hT_Separation3;
        private EDS.Windows.Forms.eDSLabel lbFPManagerDefPswd;
        private EDS.Windows.Forms.eDSLabel lbFPManagerSuPswd;
        private System.Windows.Forms.PictureBox picRegisterDefPswd;
        private System.Windows.Forms.PictureBox picRegisterSuPswd;
        private EDS.Windows.Forms.eDSLabel lbFPManagerTitle;
        private EDS.Windows.Forms.eDSMngrNormalLabel err_0014;
        private EDS.Windows.Forms.eDSMngrNormalLabel stFPProfileInvalid;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;
    }
}
