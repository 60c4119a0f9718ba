namespace Egis.eDataSecurity.Plugin
{
    partial class OptionPackCompletePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionPackCompletePanel));
            this.lbAllActivatedMsg = new System.Windows.Forms.RichTextBox();
            this.lbOptionPackSet = new EDS.Windows.Forms.eDSLabel();
            this.picIM = new System.Windows.Forms.PictureBox();
            this.picWM = new System.Windows.Forms.PictureBox();
            this.picDM = new System.Windows.Forms.PictureBox();
            this.picDTS = new System.Windows.Forms.PictureBox();
            this.lbIMProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbWebMailProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbDesktopMailProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbDesktopSearchProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbActivated = new EDS.Windows.Forms.eDSLabel();
            this.lbActivated_1 = new EDS.Windows.Forms.eDSLabel();
            this.lbActivated_2 = new EDS.Windows.Forms.eDSLabel();
            this.lbActivated_3 = new EDS.Windows.Forms.eDSLabel();
            this.lbActivated_4 = new EDS.Windows.Forms.eDSLabel();
            this.hT_Separation1 = new EDS.Windows.Forms.eDSSeparation();
            this.RemovePanel = new System.Windows.Forms.Panel();
            this.lbRemoveOP = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.hT_Separation2 = new EDS.Windows.Forms.eDSSeparation();
            this.lbDisable = new EDS.Windows.Forms.eDSLabel();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).BeginInit();
            this.RemovePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbAllActivatedMsg
            // 
            this.lbAllActivatedMsg.AutoSize = true;
            this.lbAllActivatedMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbAllActivatedMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbAllActivatedMsg.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbAllActivatedMsg.Location = new System.Drawing.Point(40, 275);
            this.lbAllActivatedMsg.Name = "lbAllActivatedMsg";
            this.lbAllActivatedMsg.ReadOnly = true;
            this.lbAllActivatedMsg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lbAllActivatedMsg.ShortcutsEnabled = false;
            this.lbAllActivatedMsg.Size = new System.Drawing.Size(446, 36);
            this.lbAllActivatedMsg.TabIndex = 67;
            this.lbAllActivatedMsg.Tag = "OptionPack";
            this.lbAllActivatedMsg.Text = "Visit www.vendor.example for more product update";
            this.lbAllActivatedMsg.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.lbAllActivatedMsg_LinkClicked);
            // 
            // lbOptionPackSet
            // 
            this.lbOptionPackSet.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbOptionPackSet.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbOptionPackSet.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbOptionPackSet.Location = new System.Drawing.Point(20, 18);
            this.lbOptionPackSet.Name = "lbOptionPackSet";
            this.lbOptionPackSet.Size = new System.Drawing.Size(466, 20);
            this.lbOptionPackSet.TabIndex = 52;
            this.lbOptionPackSet.Tag = "OptionPack";
            this.lbOptionPackSet.Text = "lbOptionPackSet";
            // 
            // picIM
            // 
            this.picIM.Image = ((System.Drawing.Image)(resources.GetObject("picIM.Image")));
            this.picIM.Location = new System.Drawing.Point(40, 51);
            this.picIM.Name = "picIM";
            this.picIM.Size = new System.Drawing.Size(48, 48);
            this.picIM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIM.TabIndex = 59;
            this.picIM.TabStop = false;
            // 
            // picWM
            // 
            this.picWM.Image = ((System.Drawing.Image)(resources.GetObject("picWM.Image")));
            this.picWM.Location = new System.Drawing.Point(40, 163);
            this.picWM.Name = "picWM";
            this.picWM.Size = new System.Drawing.Size(48, 48);
            this.picWM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWM.TabIndex = 60;
            this.picWM.TabStop = false;
            // 
            // picDM
            // 
            this.picDM.Image = ((System.Drawing.Image)(resources.GetObject("picDM.Image")));
            this.picDM.Location = new System.Drawing.Point(40, 107);
            this.picDM.Name = "picDM";
            this.picDM.Size = new System.Drawing.Size(48, 48);
            this.picDM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDM.TabIndex = 61;
            this.picDM.TabStop = false;
            // 
            // picDTS
            // 
            this.picDTS.Image = ((System.Drawing.Image)(resources.GetObject("picDTS.Image")));
            this.picDTS.Location = new System.Drawing.Point(40, 219);
            this.picDTS.Name = "picDTS";
            this.picDTS.Size = new System.Drawing.Size(48, 48);
            this.picDTS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDTS.TabIndex = 62;
            this.picDTS.TabStop = false;
            // 
            // lbIMProduct
            // 
            this.lbIMProduct.AutoSize = true;
            this.lbIMProduct.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbIMProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbIMProduct.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbIMProduct.Location = new System.Drawing.Point(108, 54);
            this.lbIMProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbIMProduct.Name = "lbIMProduct";
            this.lbIMProduct.Size = new System.Drawing.Size(75, 15);
            this.lbIMProduct.TabIndex = 63;
            this.lbIMProduct.Tag = "OptionPack";
            this.lbIMProduct.Text = "lbIMProduct";
            // 
            // lbWebMailProduct
            // 
            this.lbWebMailProduct.AutoSize = true;
            this.lbWebMailProduct.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbWebMailProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbWebMailProduct.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbWebMailProduct.Location = new System.Drawing.Point(108, 166);
            this.lbWebMailProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbWebMailProduct.Name = "lbWebMailProduct";
            this.lbWebMailProduct.Size = new System.Drawing.Size(111, 15);
            this.lbWebMailProduct.TabIndex = 64;
            this.lbWebMailProduct.Tag = "OptionPack";
            this.lbWebMailProduct.Text = "lbWebMailProduct";
            // 
            // lbDesktopMailProduct
            // 
            this.lbDesktopMailProduct.AutoSize = true;
            this.lbDesktopMailProduct.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbDesktopMailProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbDesktopMailProduct.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbDesktopMailProduct.Location = new System.Drawing.Point(108, 110);
            this.lbDesktopMailProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbDesktopMailProduct.Name = "lbDesktopMailProduct";
            this.lbDesktopMailProduct.Size = new System.Drawing.Size(132, 15);
            this.lbDesktopMailProduct.TabIndex = 65;
            this.lbDesktopMailProduct.Tag = "OptionPack";
            this.lbDesktopMailProduct.Text = "lbDesktopMailProduct";
            // 
            // lbDesktopSearchProduct
            // 
            this.lbDesktopSearchProduct.AutoSize = true;
            this.lbDesktopSearchProduct.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbDesktopSearchProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbDesktopSearchProduct.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbDesktopSearchProduct.Location = new System.Drawing.Point(108, 222);
            this.lbDesktopSearchProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbDesktopSearchProduct.Name = "lbDesktopSearchProduct";
            this.lbDesktopSearchProduct.Size = new System.Drawing.Size(150, 15);
            this.lbDesktopSearchProduct.TabIndex = 66;
            this.lbDesktopSearchProduct.Tag = "OptionPack";
            this.lbDesktopSearchProduct.Text = "lbDesktopSearchProduct";
            // 
            // lbActivated
            // 
            this.lbActivated.AutoSize = true;
            this.lbActivated.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbActivated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivated.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbActivated.Location = new System.Drawing.Point(397, 74);
            this.lbActivated.Name = "lbActivated";
            this.lbActivated.Size = new System.Drawing.Size(55, 15);
            this.lbActivated.TabIndex = 69;
            this.lbActivated.Tag = "COMMON";
            this.lbActivated.Text = "Activated";
            this.lbActivated.Visible = false;
            // 
            // lbActivated_1
            // 
            this.lbActivated_1.AutoSize = true;
            this.lbActivated_1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbActivated_1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivated_1.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbActivated_1.Location = new System.Drawing.Point(108, 79);
            this.lbActivated_1.Name = "lbActivated_1";
            this.lbActivated_1.Size = new System.Drawing.Size(55, 15);
            this.lbActivated_1.TabIndex = 70;
            this.lbActivated_1.Tag = "";
            this.lbActivated_1.Text = "Activated";
            // 
            // lbActivated_2
            // 
            this.lbActivated_2.AutoSize = true;
            this.lbActivated_2.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbActivated_2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivated_2.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbActivated_2.Location = new System.Drawing.Point(108, 135);
            this.lbActivated_2.Name = "lbActivated_2";
            this.lbActivated_2.Size = new System.Drawing.Size(55, 15);
            this.lbActivated_2.TabIndex = 71;
            this.lbActivated_2.Tag = "";
            this.lbActivated_2.Text = "Activated";
            // 
            // lbActivated_3
            // 
            this.lbActivated_3.AutoSize = true;
            this.lbActivated_3.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbActivated_3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivated_3.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbActivated_3.Location = new System.Drawing.Point(108, 191);
            this.lbActivated_3.Name = "lbActivated_3";
            this.lbActivated_3.Size = new System.Drawing.Size(55, 15);
            this.lbActivated_3.TabIndex = 72;
            this.lbActivated_3.Tag = "";
            this.lbActivated_3.Text = "Activated";
            // 
            // lbActivated_4
            // 
            this.lbActivated_4.AutoSize = true;
            this.lbActivated_4.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbActivated_4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivated_4.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbActivated_4.Location = new System.Drawing.Point(108, 247);
            this.lbActivated_4.Name = "lbActivated_4";
            this.lbActivated_4.Size = new System.Drawing.Size(55, 15);
            this.lbActivated_4.TabIndex = 73;
            this.lbActivated_4.Tag = "";
            this.lbActivated_4.Text = "Activated";
            // 
            // hT_Separation1
            // 
            this.hT_Separation1.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation1.BackgroundImage")));
            this.hT_Separation1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation1.Location = new System.Drawing.Point(20, 40);
            this.hT_Separation1.Name = "hT_Separation1";
            this.hT_Separation1.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation1.TabIndex = 74;
            this.hT_Separation1.TabStop = false;
            // 
            // RemovePanel
            // 
            this.RemovePanel.Controls.Add(this.lbRemoveOP);
            this.RemovePanel.Controls.Add(this.hT_Separation2);
            this.RemovePanel.Location = new System.Drawing.Point(3, 313);
            this.RemovePanel.Name = "RemovePanel";
            this.RemovePanel.Size = new System.Drawing.Size(504, 60);
            this.RemovePanel.TabIndex = 75;
            // 
            // lbRemoveOP
            // 
            this.lbRemoveOP.AutoSize = false;
            this.lbRemoveOP.BackColor = System.Drawing.Color.Transparent;
            this.lbRemoveOP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbRemoveOP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lbRemoveOP.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbRemoveOP.Location = new System.Drawing.Point(14, 9);
            this.lbRemoveOP.Name = "lbRemoveOP";
            this.lbRemoveOP.Size = new System.Drawing.Size(470, 22);
            this.lbRemoveOP.TabIndex = 76;
            this.lbRemoveOP.TabStop = true;
            this.lbRemoveOP.Tag = "OptionPack";
            this.lbRemoveOP.Text = "lbRemoveOP";
            this.lbRemoveOP.Click += new System.EventHandler(this.lbRemoveOP_Click);
            // 
            // hT_Separation2
            // 
            this.hT_Separation2.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation2.BackgroundImage")));
            this.hT_Separation2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation2.Location = new System.Drawing.Point(17, 0);
            this.hT_Separation2.Name = "hT_Separation2";
            this.hT_Separation2.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation2.TabIndex = 75;
            this.hT_Separation2.TabStop = false;
            // 
            // lbDisable
            // 
            this.lbDisable.AutoSize = true;
            this.lbDisable.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbDisable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDisable.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbDisable.Location = new System.Drawing.Point(397, 110);
            this.lbDisable.Name = "lbDisable";
            this.lbDisable.Size = new System.Drawing.Size(57, 15);
            this.lbDisable.TabIndex = 76;
            this.lbDisable.Tag = "COMMON";
            this.lbDisable.Text = "Disabled";
            this.lbDisable.Visible = false;
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 78;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // OptionPackCompletePanel
            // 
            this.Controls.Add(this.eDSPoweredByLogo1);
            this.Controls.Add(this.lbDisable);
            this.Controls.Add(this.RemovePanel);
            this.Controls.Add(this.hT_Separation1);
            this.Controls.Add(this.lbActivated_4);
            this.Controls.Add(this.lbActivated_3);
            this.Controls.Add(this.lbActivated_2);
            this.Controls.Add(this.lbActivated_1);
            this.Controls.Add(this.lbActivated);
            this.Controls.Add(this.lbAllActivatedMsg);
            this.Controls.Add(this.lbDesktopSearchProduct);
            this.Controls.Add(this.lbDesktopMailProduct);
            this.Controls.Add(this.lbWebMailProduct);
            this.Controls.Add(this.lbIMProduct);
            this.Controls.Add(this.picDTS);
            this.Controls.Add(this.picDM);
            this.Controls.Add(this.picWM);
            this.Controls.Add(this.picIM);
            this.Controls.Add(this.lbOptionPackSet);
            this.Name = "OptionPackCompletePanel";
            ((System.ComponentModel.ISupportInitialize)(this.picIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).EndInit();
            this.RemovePanel.ResumeLayout(false);
            this.RemovePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox lbAllActivatedMsg;
        private EDS.Windows.Forms.eDSLabel lbOptionPackSet;
        private System.Windows.Forms.PictureBox picIM;
        private System.Windows.Forms.PictureBox picWM;
        private System.Windows.Forms.PictureBox picDM;
        private System.Windows.Forms.PictureBox picDTS;
        private EDS.Windows.Forms.eDSLabel lbIMProduct;
        private EDS.Windows.Forms.eDSLabel lbWebMailProduct;
        private EDS.Windows.Forms.eDSLabel lbDesktopMailProduct;
        private EDS.Windows.Forms.eDSLabel lbDesktopSearchProduct;
        private EDS.Windows.Forms.eDSLabel lbActivated;
        private EDS.Windows.Forms.eDSLabel lbActivated_1;
        private EDS.Windows.Forms.eDSLabel lbActivated_2;
        private EDS.Windows.Forms.eDSLabel lbActivated_3;
        private EDS.Windows.Forms.eDSLabel lbActivated_4;
        private EDS.Windows.Forms.eDSSeparation hT_Separation1;
        private System.Windows.Forms.Panel RemovePanel;
        private EDS.Windows.Forms.eDSSeparation hT_Separation2;
        private EDS.Windows.Forms.eDSMngrNormalLabel lbRemoveOP;
        private EDS.Windows.Forms.eDSLabel lbDisable;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;
    }
}
