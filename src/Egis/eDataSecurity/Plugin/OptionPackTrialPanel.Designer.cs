namespace Egis.eDataSecurity.Plugin
{
    partial class OptionPackTrialPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionPackTrialPanel));
            this.eDSSeparation1 = new EDS.Windows.Forms.eDSSeparation();
            this.hT_Separation1 = new EDS.Windows.Forms.eDSSeparation();
            this.picFlash = new System.Windows.Forms.PictureBox();
            this.btnBuyNow = new EDS.Windows.Forms.eDSButton();
            this.btnActivate = new EDS.Windows.Forms.eDSButton();
            this.lbtrynow = new EDS.Windows.Forms.eDSButton();
            this.ActivationMsg = new EDS.Windows.Forms.eDSLabel();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            this.lbOptionPackSet = new EDS.Windows.Forms.eDSLabel();
            this.lbActivationTitle = new EDS.Windows.Forms.eDSLabel();
            ((System.ComponentModel.ISupportInitialize)(this.eDSSeparation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // eDSSeparation1
            // 
            this.eDSSeparation1.BackColor = System.Drawing.Color.Transparent;
            this.eDSSeparation1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("eDSSeparation1.BackgroundImage")));
            this.eDSSeparation1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eDSSeparation1.Location = new System.Drawing.Point(20, 272);
            this.eDSSeparation1.Name = "eDSSeparation1";
            this.eDSSeparation1.Size = new System.Drawing.Size(466, 2);
            this.eDSSeparation1.TabIndex = 76;
            this.eDSSeparation1.TabStop = false;
            // 
            // hT_Separation1
            // 
            this.hT_Separation1.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation1.BackgroundImage")));
            this.hT_Separation1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation1.Location = new System.Drawing.Point(20, 34);
            this.hT_Separation1.Name = "hT_Separation1";
            this.hT_Separation1.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation1.TabIndex = 75;
            this.hT_Separation1.TabStop = false;
            // 
            // picFlash
            // 
            this.picFlash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.picFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picFlash.Image = ((System.Drawing.Image)(resources.GetObject("picFlash.Image")));
            this.picFlash.Location = new System.Drawing.Point(40, 44);
            this.picFlash.Name = "picFlash";
            this.picFlash.Size = new System.Drawing.Size(300, 180);
            this.picFlash.TabIndex = 5;
            this.picFlash.TabStop = false;
            this.picFlash.Visible = false;
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.AutoResizeWithText = true;
            this.btnBuyNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnBuyNow.ButtonIcon = null;
            this.btnBuyNow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.btnBuyNow.DocksOnTranslucentParent = false;
            this.btnBuyNow.EnabledTextColor = System.Drawing.Color.White;
            this.btnBuyNow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnBuyNow.ForeColor = System.Drawing.Color.Black;
            this.btnBuyNow.Location = new System.Drawing.Point(381, 140);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.SetTransparency = false;
            this.btnBuyNow.Size = new System.Drawing.Size(105, 26);
            this.btnBuyNow.TabIndex = 3;
            this.btnBuyNow.Tag = "COMMON";
            this.btnBuyNow.Text = "btnBuyNow";
            this.btnBuyNow.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnBuyNow.UseVisualStyleBackColor = false;
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.AutoResizeWithText = true;
            this.btnActivate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnActivate.ButtonIcon = null;
            this.btnActivate.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.btnActivate.DocksOnTranslucentParent = false;
            this.btnActivate.EnabledTextColor = System.Drawing.Color.White;
            this.btnActivate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.ForeColor = System.Drawing.Color.Black;
            this.btnActivate.Location = new System.Drawing.Point(381, 282);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.SetTransparency = false;
            this.btnActivate.Size = new System.Drawing.Size(105, 26);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Tag = "COMMON";
            this.btnActivate.Text = "btnActivate";
            this.btnActivate.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.Activate_Click);
            this.btnActivate.MaximumSize = new System.Drawing.Size(130, 26);
            // 
            // lbtrynow
            // 
            this.lbtrynow.AutoResizeWithText = true;
            this.lbtrynow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lbtrynow.ButtonIcon = null;
            this.lbtrynow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.lbtrynow.DocksOnTranslucentParent = false;
            this.lbtrynow.EnabledTextColor = System.Drawing.Color.White;
            this.lbtrynow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbtrynow.ForeColor = System.Drawing.Color.Black;
            this.lbtrynow.Location = new System.Drawing.Point(381, 104);
            this.lbtrynow.Name = "lbtrynow";
            this.lbtrynow.SetTransparency = false;
            this.lbtrynow.Size = new System.Drawing.Size(105, 26);
            this.lbtrynow.TabIndex = 1;
            this.lbtrynow.Tag = "COMMON";
            this.lbtrynow.Text = "lbtrynow";
            this.lbtrynow.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbtrynow.UseVisualStyleBackColor = false;
            this.lbtrynow.Click += new System.EventHandler(this.lbtrynow_Click);
            // 
            // ActivationMsg
            // 
            this.ActivationMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ActivationMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ActivationMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.ActivationMsg.Location = new System.Drawing.Point(20, 278);
            this.ActivationMsg.Name = "ActivationMsg";
            this.ActivationMsg.Size = new System.Drawing.Size(320, 57);
            this.ActivationMsg.TabIndex = 82;
            this.ActivationMsg.Tag = "OptionPack";
            this.ActivationMsg.Text = "ActivationMsg";
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 83;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // lbOptionPackSet
            // 
            this.lbOptionPackSet.AutoSize = true;
            this.lbOptionPackSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbOptionPackSet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbOptionPackSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbOptionPackSet.Location = new System.Drawing.Point(20, 12);
            this.lbOptionPackSet.Margin = new System.Windows.Forms.Padding(0);
            this.lbOptionPackSet.MaximumSize = new System.Drawing.Size(480, 0);
            this.lbOptionPackSet.Name = "lbOptionPackSet";
            this.lbOptionPackSet.Size = new System.Drawing.Size(102, 15);
            this.lbOptionPackSet.TabIndex = 84;
            this.lbOptionPackSet.Tag = "eDSmanager";
            this.lbOptionPackSet.Text = "lbOptionPackSet";
            this.lbOptionPackSet.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbActivationTitle
            // 
            this.lbActivationTitle.AutoSize = true;
            this.lbActivationTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbActivationTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivationTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbActivationTitle.Location = new System.Drawing.Point(20, 250);
            this.lbActivationTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbActivationTitle.MaximumSize = new System.Drawing.Size(480, 0);
            this.lbActivationTitle.Name = "lbActivationTitle";
            this.lbActivationTitle.Size = new System.Drawing.Size(97, 15);
            this.lbActivationTitle.TabIndex = 85;
            this.lbActivationTitle.Tag = "OptionPack";
            this.lbActivationTitle.Text = "lbActivationTitle";
            this.lbActivationTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // OptionPackTrialPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbActivationTitle);
            this.Controls.Add(this.lbOptionPackSet);
            this.Controls.Add(this.eDSPoweredByLogo1);
            this.Controls.Add(this.ActivationMsg);
            this.Controls.Add(this.eDSSeparation1);
            this.Controls.Add(this.hT_Separation1);
            this.Controls.Add(this.picFlash);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lbtrynow);
            this.DoubleBuffered = true;
            this.Name = "OptionPackTrialPanel";
            ((System.ComponentModel.ISupportInitialize)(this.eDSSeparation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private EDS.Windows.Forms.eDSButton lbtrynow;
        private EDS.Windows.Forms.eDSButton btnActivate;
        private EDS.Windows.Forms.eDSButton btnBuyNow;
        private System.Windows.Forms.PictureBox picFlash;
        private EDS.Windows.Forms.eDSSeparation hT_Separation1;
        private EDS.Windows.Forms.eDSSeparation eDSSeparation1;
        private EDS.Windows.Forms.eDSLabel ActivationMsg;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;
        private EDS.Windows.Forms.eDSLabel lbOptionPackSet;
        private EDS.Windows.Forms.eDSLabel lbActivationTitle;
    }
}
