/*
 * Shows a warning about desktop search, with an OK button and a link that hands this dialog's
 * window handle to the native RegisterToWebSite function. The constructor builds the controls
 * first and then passes the finished form to IniFile.LoadFormUI. The OK button closes the form.
 * The link calls into ADMIN_CLASS_LIB.dll on the UI thread.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using Alririo.Empowering.Framework.Interface;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
	public class DSTWarningForm : Alririo.Empowering.Windows.Forms.Dialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label stDeskTopSearchWarning1;
		private Alririo.Empowering.Windows.Forms.Button lbOK;
		private System.Windows.Forms.Label lbDeskTopSearchWarning;
		private System.Windows.Forms.PictureBox picICON;
		private System.Windows.Forms.LinkLabel stDeskTopSearchPromotionLink;

		/// <summary>
		/// Unicode marshalling and SetLastError are set, so Marshal.GetLastWin32Error can be read
		/// right after a call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ADMIN_CLASS_LIB.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
		private static extern int RegisterToWebSite(IntPtr Handle);
		
		public DSTWarningForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // This must follow InitializeComponent, because before it the form has no controls for
            // LoadFormUI to work on.
            IniFile.LoadFormUI(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.stDeskTopSearchWarning1 = new System.Windows.Forms.Label();
			this.lbOK = new Alririo.Empowering.Windows.Forms.Button();
			this.lbDeskTopSearchWarning = new System.Windows.Forms.Label();
			this.picICON = new System.Windows.Forms.PictureBox();
			this.stDeskTopSearchPromotionLink = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.picICON)).BeginInit();
			this.SuspendLayout();
			// 
			// stDeskTopSearchWarning1
			// 
			this.stDeskTopSearchWarning1.BackColor = System.Drawing.Color.Transparent;
			this.stDeskTopSearchWarning1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.stDeskTopSearchWarning1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.stDeskTopSearchWarning1.Location = new System.Drawing.Point(119, 54);
			this.stDeskTopSearchWarning1.Name = "stDeskTopSearchWarning1";
			this.stDeskTopSearchWarning1.Size = new System.Drawing.Size(298, 121);
			this.stDeskTopSearchWarning1.TabIndex = 16;
			this.stDeskTopSearchWarning1.Tag = "COMMON";
			this.stDeskTopSearchWarning1.Text = "stDeskTopSearchWarning1";
			this.stDeskTopSearchWarning1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbOK
			// 
			this.lbOK.AutoResizeWithText = true;
			this.lbOK.ButtonIcon = null;
			this.lbOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.lbOK.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
			this.lbOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lbOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lbOK.Location = new System.Drawing.Point(312, 222);
			this.lbOK.Name = "lbOK";
			this.lbOK.Size = new System.Drawing.Size(105, 26);
			this.lbOK.TabIndex = 15;
			this.lbOK.Tag = "COMMON";
			this.lbOK.Text = "lbOK";
			this.lbOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.lbOK.UseVisualStyleBackColor = true;
			this.lbOK.Click += new System.EventHandler(this.lbOK_Click);
			// 
			// lbDeskTopSearchWarning
			// 
			this.lbDeskTopSearchWarning.BackColor = System.Drawing.Color.Transparent;
			this.lbDeskTopSearchWarning.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lbDeskTopSearchWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.lbDeskTopSearchWarning.Location = new System.Drawing.Point(25, 12);
			this.lbDeskTopSearchWarning.Name = "lbDeskTopSearchWarning";
			this.lbDeskTopSearchWarning.Size = new System.Drawing.Size(392, 42);
			this.lbDeskTopSearchWarning.TabIndex = 17;
			this.lbDeskTopSearchWarning.Tag = "COMMON";
			this.lbDeskTopSearchWarning.Text = "lbDeskTopSearchWarning";
			this.lbDeskTopSearchWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picICON
			// 
			this.picICON.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picICON.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.warning;
			this.picICON.Location = new System.Drawing.Point(28, 76);
			this.picICON.Name = "picICON";
			this.picICON.Size = new System.Drawing.Size(59, 58);
			this.picICON.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picICON.TabIndex = 18;
			this.picICON.TabStop = false;
			// 
			// stDeskTopSearchPromotionLink
			// 
			this.stDeskTopSearchPromotionLink.Location = new System.Drawing.Point(119, 175);
			this.stDeskTopSearchPromotionLink.Name = "stDeskTopSearchPromotionLink";
			this.stDeskTopSearchPromotionLink.Size = new System.Drawing.Size(301, 44);
			this.stDeskTopSearchPromotionLink.TabIndex = 19;
			this.stDeskTopSearchPromotionLink.TabStop = true;
			this.stDeskTopSearchPromotionLink.Tag = "COMMON";
			this.stDeskTopSearchPromotionLink.Text = "stDeskTopSearchPromotionLink";
			this.stDeskTopSearchPromotionLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.stDeskTopSearchPromotionLink_LinkClicked);
			// 
			// DSTWarningForm
			// 
			this.AcceptButton = this.lbOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 260);
			this.Controls.Add(this.stDeskTopSearchPromotionLink);
			this.Controls.Add(this.picICON);
			this.Controls.Add(this.stDeskTopSearchWarning1);
			this.Controls.Add(this.lbOK);
			this.Controls.Add(this.lbDeskTopSearchWarning);
			this.Name = "DSTWarningForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Alririo eDataSecurity Management";
			((System.ComponentModel.ISupportInitialize)(this.picICON)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void lbOK_Click(object sender, System.EventArgs e)
		{
			// lbOK also carries DialogResult.Cancel and is the AcceptButton, so a modal ShowDialog
			// ends with Cancel whether the button is clicked or Enter is pressed.
			this.Close();
		}

        private void stDeskTopSearchPromotionLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Reading Handle creates the window handle if it does not exist yet; the int result is
			// discarded.
			RegisterToWebSite(this.Handle);
		}
	}
}
