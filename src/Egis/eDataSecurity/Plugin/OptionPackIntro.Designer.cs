namespace Egis.eDataSecurity.Plugin
{
    partial class OptionPackIntro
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionPackIntro));
            this.MainPanel = new System.Windows.Forms.Panel();
            this.picDTS = new System.Windows.Forms.PictureBox();
            this.picWebMail = new System.Windows.Forms.PictureBox();
            this.picDesktopMail = new System.Windows.Forms.PictureBox();
            this.picIM = new System.Windows.Forms.PictureBox();
            this.lbtrynow = new EDS.Windows.Forms.eDSButton();
            this.btnBuyNow = new EDS.Windows.Forms.eDSButton();
            this.ixtaToLink1 = new EDS.Windows.Forms.eDSPoweredByLink();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWebMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDesktopMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixtaToLink1)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BackgroundImage = EDS.Windows.Forms.Properties.Resources.Intro_More;
            this.MainPanel.Controls.Add(this.picDTS);
            this.MainPanel.Controls.Add(this.picWebMail);
            this.MainPanel.Controls.Add(this.picDesktopMail);
            this.MainPanel.Controls.Add(this.picIM);
            this.MainPanel.Location = new System.Drawing.Point(30, 30);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(378, 285);
            this.MainPanel.TabIndex = 0;
            this.MainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseMove);
            // 
            // picDTS
            // 
            this.picDTS.BackColor = System.Drawing.Color.Transparent;
            this.picDTS.Location = new System.Drawing.Point(52, 163);
            this.picDTS.Name = "picDTS";
            this.picDTS.Size = new System.Drawing.Size(40, 45);
            this.picDTS.TabIndex = 3;
            this.picDTS.TabStop = false;
            this.picDTS.Visible = false;
            this.picDTS.MouseLeave += new System.EventHandler(this.Intro_MouseLeave);
            this.picDTS.MouseEnter += new System.EventHandler(this.picDTS_MouseEnter);
            // 
            // picWebMail
            // 
            this.picWebMail.BackColor = System.Drawing.Color.Transparent;
            this.picWebMail.Location = new System.Drawing.Point(81, 118);
            this.picWebMail.Name = "picWebMail";
            this.picWebMail.Size = new System.Drawing.Size(40, 45);
            this.picWebMail.TabIndex = 2;
            this.picWebMail.TabStop = false;
            this.picWebMail.Visible = false;
            this.picWebMail.MouseLeave += new System.EventHandler(this.Intro_MouseLeave);
            this.picWebMail.MouseEnter += new System.EventHandler(this.picWebMail_MouseEnter);
            // 
            // picDesktopMail
            // 
            this.picDesktopMail.BackColor = System.Drawing.Color.Transparent;
            this.picDesktopMail.Location = new System.Drawing.Point(66, 68);
            this.picDesktopMail.Name = "picDesktopMail";
            this.picDesktopMail.Size = new System.Drawing.Size(40, 45);
            this.picDesktopMail.TabIndex = 1;
            this.picDesktopMail.TabStop = false;
            this.picDesktopMail.Visible = false;
            this.picDesktopMail.MouseLeave += new System.EventHandler(this.Intro_MouseLeave);
            this.picDesktopMail.MouseEnter += new System.EventHandler(this.picDesktopMail_MouseEnter);
            // 
            // picIM
            // 
            this.picIM.BackColor = System.Drawing.Color.Transparent;
            this.picIM.Location = new System.Drawing.Point(26, 38);
            this.picIM.Name = "picIM";
            this.picIM.Size = new System.Drawing.Size(40, 45);
            this.picIM.TabIndex = 0;
            this.picIM.TabStop = false;
            this.picIM.Visible = false;
            this.picIM.MouseLeave += new System.EventHandler(this.Intro_MouseLeave);
            this.picIM.MouseEnter += new System.EventHandler(this.picIM_MouseEnter);
            // 
            // lbtrynow
            // 
            this.lbtrynow.AutoResizeWithText = true;
            this.lbtrynow.ButtonIcon = null;
            this.lbtrynow.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lbtrynow.EnabledTextColor = System.Drawing.Color.White;
            this.lbtrynow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbtrynow.ForeColor = System.Drawing.Color.White;
            this.lbtrynow.Location = new System.Drawing.Point(303, 340);
            this.lbtrynow.Name = "lbtrynow";
            this.lbtrynow.SetTransparency = false;
            this.lbtrynow.Size = new System.Drawing.Size(105, 26);
            this.lbtrynow.TabIndex = 1;
            this.lbtrynow.Tag = "COMMON";
            this.lbtrynow.Text = "lbtrynow";
            this.lbtrynow.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbtrynow.UseVisualStyleBackColor = true;
            this.lbtrynow.Click += new System.EventHandler(this.lbtrynow_Click);
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.AutoResizeWithText = true;
            this.btnBuyNow.ButtonIcon = null;
            this.btnBuyNow.DisableTextColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.btnBuyNow.EnabledTextColor = System.Drawing.Color.White;
            this.btnBuyNow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnBuyNow.ForeColor = System.Drawing.Color.White;
            this.btnBuyNow.Location = new System.Drawing.Point(193, 340);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.SetTransparency = false;
            this.btnBuyNow.Size = new System.Drawing.Size(105, 26);
            this.btnBuyNow.TabIndex = 3;
            this.btnBuyNow.Tag = "COMMON";
            this.btnBuyNow.Text = "btnBuyNow";
            this.btnBuyNow.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnBuyNow.UseVisualStyleBackColor = true;
            this.btnBuyNow.Click += new System.EventHandler(this.lbBuy_Click);
            // 
            // ixtaToLink1
            // 
            this.ixtaToLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ixtaToLink1.Location = new System.Drawing.Point(30, 344);
            this.ixtaToLink1.Name = "ixtaToLink1";
            this.ixtaToLink1.Size = new System.Drawing.Size(94, 15);
            this.ixtaToLink1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ixtaToLink1.TabIndex = 2;
            this.ixtaToLink1.TabStop = false;
            // 
            // OptionPackIntro
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(438, 386);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.ixtaToLink1);
            this.Controls.Add(this.lbtrynow);
            this.Controls.Add(this.MainPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "OptionPackIntro";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OptionPackIntro";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OptionPackIntro_Load);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWebMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDesktopMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixtaToLink1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.PictureBox picDTS;
        private System.Windows.Forms.PictureBox picWebMail;
        private System.Windows.Forms.PictureBox picDesktopMail;
        private System.Windows.Forms.PictureBox picIM;
        private EDS.Windows.Forms.eDSButton lbtrynow;
        private EDS.Windows.Forms.eDSPoweredByLink ixtaToLink1;
        private EDS.Windows.Forms.eDSButton btnBuyNow;
    }
}
