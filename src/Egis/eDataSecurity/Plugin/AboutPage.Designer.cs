namespace Egis.eDataSecurity.Plugin
{
    partial class AboutPage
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutPage));
            this.lstVersion = new EDS.Windows.Forms.eDSListView();
            this.lbSoftware = new System.Windows.Forms.ColumnHeader();
            this.lbVersion = new System.Windows.Forms.ColumnHeader();
            this.lbStatus = new System.Windows.Forms.ColumnHeader();
            this.lbEDSProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbAlririoCR = new EDS.Windows.Forms.eDSLabel();
            this.lbOptionPackProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbEGISCR = new EDS.Windows.Forms.eDSLabel();
            this.lbEgisSite = new EDS.Windows.Forms.eDSLabel();
            this.lbOptionMark = new EDS.Windows.Forms.eDSLabel();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // lstVersion
            // 
            this.lstVersion.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lbSoftware,
            this.lbVersion,
            this.lbStatus});
            this.lstVersion.ColumnSplitter = true;
            this.lstVersion.CustomBackgroundColor1 = System.Drawing.Color.FromArgb(230, 230, 230);
            this.lstVersion.CustomBackgroundColor2 = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lstVersion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lstVersion.FullRowSelect = true;
            this.lstVersion.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVersion.IsCustomBackground = true;
            this.lstVersion.Location = new System.Drawing.Point(19, 20);
            this.lstVersion.MultiSelect = false;
            this.lstVersion.Name = "lstVersion";
            this.lstVersion.Size = new System.Drawing.Size(468, 128);
            this.lstVersion.TabIndex = 11;
            this.lstVersion.TileSize = new System.Drawing.Size(10, 10);
            this.lstVersion.UseCompatibleStateImageBehavior = false;
            this.lstVersion.View = System.Windows.Forms.View.Details;
            // 
            // lbSoftware
            // 
            this.lbSoftware.Tag = "eDSmanager";
            this.lbSoftware.Text = "lbSoftware";
            this.lbSoftware.Width = 242;
            // 
            // lbVersion
            // 
            this.lbVersion.Tag = "eDSmanager";
            this.lbVersion.Text = "lbVersion";
            this.lbVersion.Width = 80;
            // 
            // lbStatus
            // 
            this.lbStatus.Tag = "OptionPack";
            this.lbStatus.Text = "lbStatus";
            this.lbStatus.Width = 142;
            // 
            // lbEDSProduct
            // 
            this.lbEDSProduct.AutoSize = true;
            this.lbEDSProduct.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbEDSProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbEDSProduct.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbEDSProduct.Location = new System.Drawing.Point(23, 163);
            this.lbEDSProduct.Name = "lbEDSProduct";
            this.lbEDSProduct.Size = new System.Drawing.Size(85, 15);
            this.lbEDSProduct.TabIndex = 18;
            this.lbEDSProduct.Tag = "COMMON";
            this.lbEDSProduct.Text = "lbEDSProduct";
            this.lbEDSProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAlririoCR
            // 
            this.lbAlririoCR.AutoSize = true;
            this.lbAlririoCR.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbAlririoCR.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbAlririoCR.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbAlririoCR.Location = new System.Drawing.Point(23, 181);
            this.lbAlririoCR.Name = "lbAlririoCR";
            this.lbAlririoCR.Size = new System.Drawing.Size(51, 13);
            this.lbAlririoCR.TabIndex = 19;
            this.lbAlririoCR.Tag = "eDSmanager";
            this.lbAlririoCR.Text = "lbAlririoCR";
            // 
            // lbOptionPackProduct
            // 
            this.lbOptionPackProduct.AutoSize = true;
            this.lbOptionPackProduct.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbOptionPackProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbOptionPackProduct.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbOptionPackProduct.Location = new System.Drawing.Point(23, 208);
            this.lbOptionPackProduct.Name = "lbOptionPackProduct";
            this.lbOptionPackProduct.Size = new System.Drawing.Size(128, 15);
            this.lbOptionPackProduct.TabIndex = 20;
            this.lbOptionPackProduct.Tag = "OptionPack";
            this.lbOptionPackProduct.Text = "lbOptionPackProduct";
            this.lbOptionPackProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEGISCR
            // 
            this.lbEGISCR.AutoSize = true;
            this.lbEGISCR.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbEGISCR.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbEGISCR.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbEGISCR.Location = new System.Drawing.Point(23, 226);
            this.lbEGISCR.Name = "lbEGISCR";
            this.lbEGISCR.Size = new System.Drawing.Size(55, 13);
            this.lbEGISCR.TabIndex = 21;
            this.lbEGISCR.Tag = "eDSmanager";
            this.lbEGISCR.Text = "lbEGISCR";
            // 
            // lbEgisSite
            // 
            this.lbEgisSite.AutoSize = true;
            this.lbEgisSite.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbEgisSite.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbEgisSite.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbEgisSite.Location = new System.Drawing.Point(24, 287);
            this.lbEgisSite.Name = "lbEgisSite";
            this.lbEgisSite.Size = new System.Drawing.Size(63, 15);
            this.lbEgisSite.TabIndex = 23;
            this.lbEgisSite.Tag = "COMMON";
            this.lbEgisSite.Text = "lbEgisSite";
            this.lbEgisSite.Visible = false;
            // 
            // lbOptionMark
            // 
            this.lbOptionMark.AutoSize = true;
            this.lbOptionMark.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbOptionMark.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbOptionMark.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbOptionMark.Location = new System.Drawing.Point(408, 255);
            this.lbOptionMark.Name = "lbOptionMark";
            this.lbOptionMark.Size = new System.Drawing.Size(79, 15);
            this.lbOptionMark.TabIndex = 26;
            this.lbOptionMark.Tag = "OptionPack";
            this.lbOptionMark.Text = "lbOptionMark";
            this.lbOptionMark.Visible = false;
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 27;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // AboutPage
            // 
            this.Controls.Add(this.eDSPoweredByLogo1);
            this.Controls.Add(this.lbOptionMark);
            this.Controls.Add(this.lbEgisSite);
            this.Controls.Add(this.lbEGISCR);
            this.Controls.Add(this.lbOptionPackProduct);
            this.Controls.Add(this.lbAlririoCR);
            this.Controls.Add(this.lbEDSProduct);
            this.Controls.Add(this.lstVersion);
            this.DoubleBuffered = true;
            this.Name = "AboutPage";
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private EDS.Windows.Forms.eDSListView lstVersion;
        private System.Windows.Forms.ColumnHeader lbSoftware;
        private System.Windows.Forms.ColumnHeader lbVersion;
        private System.Windows.Forms.ColumnHeader lbStatus;
        private EDS.Windows.Forms.eDSLabel lbEDSProduct;
        private EDS.Windows.Forms.eDSLabel lbAlririoCR;
        private EDS.Windows.Forms.eDSLabel lbOptionPackProduct;
        private EDS.Windows.Forms.eDSLabel lbEGISCR;
        private EDS.Windows.Forms.eDSLabel lbEgisSite;
        private EDS.Windows.Forms.eDSLabel lbOptionMark;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;
    }
}
