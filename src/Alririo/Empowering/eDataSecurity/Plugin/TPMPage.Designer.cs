namespace Alririo.Empowering.eDataSecurity.Plugin
{
    partial class TPMPage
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TPMPage));
            this.picArror2 = new System.Windows.Forms.PictureBox();
            this.picArror1 = new System.Windows.Forms.PictureBox();
            this.lbNote = new Alririo.Empowering.Windows.Forms.Label();
            this.lbTPMIntegration = new Alririo.Empowering.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbTPMIntegNote1 = new Alririo.Empowering.Windows.Forms.Label();
            this.lbTPMIntegNote2 = new Alririo.Empowering.Windows.Forms.Label();
            this.ixtaTo1 = new IxtaToLink();
            this.lbEncWithoutTPM = new Alririo.Empowering.eDataSecurity.Plugin.TordeRio.RunEdsApLabel();
            this.lbEncWithTPM = new Alririo.Empowering.eDataSecurity.Plugin.TordeRio.RunEdsApLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picArror2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArror1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixtaTo1)).BeginInit();
            this.SuspendLayout();
            // 
            // picArror2
            // 
            this.picArror2.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.Arror_N;
            this.picArror2.Location = new System.Drawing.Point(56, 139);
            this.picArror2.Name = "picArror2";
            this.picArror2.Size = new System.Drawing.Size(16, 16);
            this.picArror2.TabIndex = 20;
            this.picArror2.TabStop = false;
            // 
            // picArror1
            // 
            this.picArror1.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.Arror_N;
            this.picArror1.Location = new System.Drawing.Point(56, 98);
            this.picArror1.Name = "picArror1";
            this.picArror1.Size = new System.Drawing.Size(16, 16);
            this.picArror1.TabIndex = 19;
            this.picArror1.TabStop = false;
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lbNote.DrawLine = false;
            this.lbNote.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbNote.Image = null;
            this.lbNote.Image2 = null;
            this.lbNote.ImageCount = 0;
            this.lbNote.Location = new System.Drawing.Point(56, 184);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(43, 15);
            this.lbNote.TabIndex = 16;
            this.lbNote.Tag = "COMMON";
            this.lbNote.Text = "lbNote";
            this.lbNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbTPMIntegration
            // 
            this.lbTPMIntegration.AutoSize = true;
            this.lbTPMIntegration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lbTPMIntegration.DrawLine = false;
            this.lbTPMIntegration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbTPMIntegration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbTPMIntegration.Image = null;
            this.lbTPMIntegration.Image2 = null;
            this.lbTPMIntegration.ImageCount = 0;
            this.lbTPMIntegration.Location = new System.Drawing.Point(56, 56);
            this.lbTPMIntegration.Name = "lbTPMIntegration";
            this.lbTPMIntegration.Size = new System.Drawing.Size(103, 15);
            this.lbTPMIntegration.TabIndex = 15;
            this.lbTPMIntegration.Tag = "TPM";
            this.lbTPMIntegration.Text = "lbTPMIntegration";
            this.lbTPMIntegration.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.SpLine_560;
            this.pictureBox2.Location = new System.Drawing.Point(56, 198);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(400, 8);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.SpLine_560;
            this.pictureBox1.Location = new System.Drawing.Point(56, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 8);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // lbTPMIntegNote1
            // 
            this.lbTPMIntegNote1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lbTPMIntegNote1.DrawLine = false;
            this.lbTPMIntegNote1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbTPMIntegNote1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbTPMIntegNote1.Image = null;
            this.lbTPMIntegNote1.Image2 = null;
            this.lbTPMIntegNote1.ImageCount = 0;
            this.lbTPMIntegNote1.Location = new System.Drawing.Point(56, 224);
            this.lbTPMIntegNote1.Name = "lbTPMIntegNote1";
            this.lbTPMIntegNote1.Size = new System.Drawing.Size(400, 239);
            this.lbTPMIntegNote1.TabIndex = 21;
            this.lbTPMIntegNote1.Tag = "TPM";
            this.lbTPMIntegNote1.Text = "lbTPMIntegNote1";
            this.lbTPMIntegNote1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTPMIntegNote2
            // 
            this.lbTPMIntegNote2.AutoSize = true;
            this.lbTPMIntegNote2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lbTPMIntegNote2.DrawLine = false;
            this.lbTPMIntegNote2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbTPMIntegNote2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbTPMIntegNote2.Image = null;
            this.lbTPMIntegNote2.Image2 = null;
            this.lbTPMIntegNote2.ImageCount = 0;
            this.lbTPMIntegNote2.Location = new System.Drawing.Point(58, 305);
            this.lbTPMIntegNote2.Name = "lbTPMIntegNote2";
            this.lbTPMIntegNote2.Size = new System.Drawing.Size(101, 15);
            this.lbTPMIntegNote2.TabIndex = 22;
            this.lbTPMIntegNote2.Tag = "TPM";
            this.lbTPMIntegNote2.Text = "lbTPMIntegNote2";
            this.lbTPMIntegNote2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTPMIntegNote2.Visible = false;
            // 
            // ixtaTo1
            // 
            this.ixtaTo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ixtaTo1.Image = ((System.Drawing.Image)(resources.GetObject("ixtaTo1.Image")));
            this.ixtaTo1.Location = new System.Drawing.Point(24, 420);
            this.ixtaTo1.Name = "ixtaTo1";
            this.ixtaTo1.Size = new System.Drawing.Size(120, 30);
            this.ixtaTo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ixtaTo1.TabIndex = 23;
            this.ixtaTo1.TabStop = false;
            // 
            // lbEncWithoutTPM
            // 
            this.lbEncWithoutTPM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lbEncWithoutTPM.DrawLine = false;
            this.lbEncWithoutTPM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbEncWithoutTPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbEncWithoutTPM.Image = null;
            this.lbEncWithoutTPM.Image2 = null;
            this.lbEncWithoutTPM.ImageCount = 0;
            this.lbEncWithoutTPM.Location = new System.Drawing.Point(80, 136);
            this.lbEncWithoutTPM.Name = "lbEncWithoutTPM";
            this.lbEncWithoutTPM.Size = new System.Drawing.Size(376, 38);
            this.lbEncWithoutTPM.TabIndex = 25;
            this.lbEncWithoutTPM.Tag = "TPM";
            this.lbEncWithoutTPM.Text = "lbEncWithoutTPM";
            this.lbEncWithoutTPM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEncWithoutTPM.Click += new System.EventHandler(this.lbEncWithoutTPM_Click);
            // 
            // lbEncWithTPM
            // 
            this.lbEncWithTPM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.lbEncWithTPM.DrawLine = false;
            this.lbEncWithTPM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbEncWithTPM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbEncWithTPM.Image = null;
            this.lbEncWithTPM.Image2 = null;
            this.lbEncWithTPM.ImageCount = 0;
            this.lbEncWithTPM.Location = new System.Drawing.Point(80, 96);
            this.lbEncWithTPM.Name = "lbEncWithTPM";
            this.lbEncWithTPM.Size = new System.Drawing.Size(376, 31);
            this.lbEncWithTPM.TabIndex = 24;
            this.lbEncWithTPM.Tag = "TPM";
            this.lbEncWithTPM.Text = "lbEncWithTPM";
            this.lbEncWithTPM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEncWithTPM.Click += new System.EventHandler(this.lbEncWithTPM_Click);
            // 
            // TPMPage
            // 
            this.Controls.Add(this.lbEncWithoutTPM);
            this.Controls.Add(this.lbEncWithTPM);
            this.Controls.Add(this.ixtaTo1);
            this.Controls.Add(this.lbTPMIntegNote2);
            this.Controls.Add(this.lbTPMIntegNote1);
            this.Controls.Add(this.picArror2);
            this.Controls.Add(this.picArror1);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.lbTPMIntegration);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Name = "TPMPage";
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
