/*
 * Shows the about dialog. On load it lets IniFile fill the form's texts and sets the two column
 * captions from the eDSmanager section, keyed by each column's Tag. It then adds the serial number
 * and a credit line in front of the label texts and puts the installed product version read
 * through eDataSecurity into the list. The link label and the logo both open the same web address,
 * and OK closes the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using Alririo.Empowering.Windows.Forms;
using Button = Alririo.Empowering.Windows.Forms.Button;
using Label = Alririo.Empowering.Windows.Forms.Label;
using PictureBox = Alririo.Empowering.Windows.Forms.PictureBox;
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// eDSAbout 的摘要描述。
    /// </summary>
    public class AboutForm : Dialog
    {
        /// <summary>
        /// Used for the link label's displayed text and by both click handlers, so changing it
        /// changes what is shown and what is opened.
        /// </summary>
        private const string LorvaDor_WebAddress = @"http://www.vendor.example/oem";
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button lbOK;
        private Label lbLink;
        private Label lbAlririoCR;
        private Label lbTordeRioCR;
        private PictureBox picTordeRioLogo;
        private Alririo.Empowering.Windows.Forms.ListView lstVersion;
        private ColumnHeader lbSoftware;
        private ColumnHeader lbVersion;

        public AboutForm()
        {
            //
            // Windows 窗體設計工具支援的必要項
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
					components.Dispose();
				}
            }
            base.Dispose( disposing );
        }

        #region Windows 窗體設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
																														"Alririo eDataSecurity Management",
																														"2.05.2012"}, -1);
			this.lbOK = new Button();
			this.lbLink = new Label();
			this.lbAlririoCR = new Label();
			this.lbTordeRioCR = new Label();
			this.picTordeRioLogo = new PictureBox();
			this.lstVersion = new Alririo.Empowering.Windows.Forms.ListView();
			this.lbSoftware = new System.Windows.Forms.ColumnHeader();
			this.lbVersion = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.picTordeRioLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbOK
			// 
			this.lbOK.AutoResizeWithText = true;
			this.lbOK.ButtonIcon = null;
			this.lbOK.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(168)), ((System.Byte)(168)), ((System.Byte)(168)));
			this.lbOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lbOK.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.lbOK.Location = new System.Drawing.Point(312, 257);
			this.lbOK.Name = "lbOK";
			this.lbOK.Size = new System.Drawing.Size(105, 26);
			this.lbOK.TabIndex = 0;
			this.lbOK.Tag = "COMMON";
			this.lbOK.Text = "OK";
			this.lbOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.lbOK.UseVisualStyleBackColor = false;
			this.lbOK.Click += new System.EventHandler(this.lbOK_Click);
			// 
			// lbLink
			// 
			this.lbLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbLink.Location = new System.Drawing.Point(27, 268);
			this.lbLink.Name = "lbLink";
			this.lbLink.Size = new System.Drawing.Size(279, 15);
			this.lbLink.TabIndex = 1;
			this.lbLink.Text = LorvaDor_WebAddress;
			this.lbLink.Click += new System.EventHandler(this.lbLink_Click);
			// 
			// lbAlririoCR
			// 
			this.lbAlririoCR.Location = new System.Drawing.Point(26, 122);
			this.lbAlririoCR.Name = "lbAlririoCR";
			this.lbAlririoCR.Size = new System.Drawing.Size(408, 65);
			this.lbAlririoCR.TabIndex = 2;
			this.lbAlririoCR.Tag = "eDSmanager";
			this.lbAlririoCR.Text = "lbSN";
			// 
			// lbTordeRioCR
			// 
			this.lbTordeRioCR.Location = new System.Drawing.Point(186, 190);
			this.lbTordeRioCR.Name = "lbTordeRioCR";
			this.lbTordeRioCR.Size = new System.Drawing.Size(231, 64);
			this.lbTordeRioCR.TabIndex = 3;
			this.lbTordeRioCR.Tag = "eDSmanager";
			this.lbTordeRioCR.Text = "lbTordeRioCR";
			// 
			// picTordeRioLogo
			// 
			this.picTordeRioLogo.BackColor = System.Drawing.Color.Transparent;
			this.picTordeRioLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picTordeRioLogo.Image = ((System.Drawing.Image)(Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.TordeRio_Logo));
			this.picTordeRioLogo.Location = new System.Drawing.Point(29, 190);
			this.picTordeRioLogo.Name = "picTordeRioLogo";
			this.picTordeRioLogo.Size = new System.Drawing.Size(151, 50);
			this.picTordeRioLogo.TabIndex = 4;
			this.picTordeRioLogo.TabStop = false;
			this.picTordeRioLogo.Click += new System.EventHandler(this.picTordeRioLogo_Click);
			// 
			// lstVersion
			// 
			this.lstVersion.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.lbSoftware,
																						 this.lbVersion});
			this.lstVersion.ColumnSplitter = true;
			this.lstVersion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lstVersion.FullRowSelect = true;
			this.lstVersion.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstVersion.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					   listViewItem1});
			this.lstVersion.Location = new System.Drawing.Point(30, 50);
			this.lstVersion.MultiSelect = false;
			this.lstVersion.Name = "lstVersion";
			this.lstVersion.Scrollable = false;
			this.lstVersion.Size = new System.Drawing.Size(387, 52);
			this.lstVersion.TabIndex = 5;
			this.lstVersion.UseCompatibleStateImageBehavior = false;
			this.lstVersion.View = System.Windows.Forms.View.Details;
			// 
			// lbSoftware
			// 
			this.lbSoftware.Tag = "lbSoftware";
			this.lbSoftware.Width = 250;
			// 
			// lbVersion
			// 
			this.lbVersion.Tag = "lbVersion";
			this.lbVersion.Width = 200;
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(446, 320);
			this.Controls.Add(this.lstVersion);
			this.Controls.Add(this.picTordeRioLogo);
			this.Controls.Add(this.lbTordeRioCR);
			this.Controls.Add(this.lbAlririoCR);
			this.Controls.Add(this.lbLink);
			this.Controls.Add(this.lbOK);
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Alririo eDataSecurity Management";
			this.Load += new System.EventHandler(this.eDSAbout_Load);
			((System.ComponentModel.ISupportInitialize)(this.picTordeRioLogo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
        private void eDSAbout_Load(object sender, System.EventArgs e)
        {
            // Must run before the lines below, because they build on whatever text the labels hold
            // at this point.
            IniFile.LoadFormUI(this);
            lbSoftware.Text = IniFile.get_INIValue("eDSmanager", lbSoftware.Tag.ToString());
            lbVersion.Text = IniFile.get_INIValue("eDSmanager", lbVersion.Tag.ToString());
            lbAlririoCR.Text = "SN:" + eDataSecurity.GetBaseSN() + "\n\n" + lbAlririoCR.Text;
            lbTordeRioCR.Text = "Powered by TordeRio Inc.\n" + lbTordeRioCR.Text;
            string ProductVersion = "";
            // If the read fails, ProductVersion stays empty and the version cell shows a blank
            // instead of the designer's placeholder.
            eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PRODUCT_VERSION, ref ProductVersion);
            // Item 0, subitem 1 is the version column of the single row created in
            // InitializeComponent, so adding or reordering rows there breaks this index.
            lstVersion.Items[0].SubItems[1].Text = ProductVersion;
        }
        private void lbLink_Click(object sender, System.EventArgs e)
        {
            OpenWebPage(LorvaDor_WebAddress);
        }

        private void picTordeRioLogo_Click(object sender, EventArgs e)
        {
            OpenWebPage(LorvaDor_WebAddress);
        }
        /// <summary>
        /// 開啟瀏覽器連線網站
        /// </summary>
        /// <param name="HyperLink">網頁位置</param>
        private void OpenWebPage(string HyperLink)
        {
            // Process.Start with a URL hands it to the shell's default handler; exceptions are not
            // caught here and reach the click handler.
            Process.Start(HyperLink);
        }

        private void lbOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
