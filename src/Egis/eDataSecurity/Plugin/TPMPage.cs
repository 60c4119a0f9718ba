/*
 * Settings page with two picture-box buttons for switching encryption between with-TPM and
 * without-TPM modes. UpdataTPMButtonStatus reads the mode from SysEnv.IsEncWithTPM, disables the
 * active mode's box, enables the other and assigns their images. Mouse and EnabledChanged handlers
 * swap images, choosing among three series through GetBitmapBySeries. A click rechecks the mode
 * and, if its box is still enabled, launches eDScsp.exe.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Framework;

namespace Egis.eDataSecurity.Plugin
{
    public class TPMPage : BasePage
    {
        #region Private Members
        /// <summary>
        /// Owns eDSPoweredByLogo1, which is constructed with this container, so Dispose releases
        /// the logo through this field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private EDS.Windows.Forms.eDSPoweredByLink ixtaTo1;
        private System.Windows.Forms.Panel TPMPanel;
        private EDS.Windows.Forms.eDSSeparation hT_Separation3;
        private EDS.Windows.Forms.eDSLabel lbEncWithoutTPM;
        private EDS.Windows.Forms.eDSLabel lbEncWithTPM;
        private System.Windows.Forms.PictureBox picEncWithoutTPM;
        private System.Windows.Forms.PictureBox picEncWithTPM;
        private EDS.Windows.Forms.eDSLabel lbTPMIntegration;
        private System.Windows.Forms.Panel NotePanel;
        private EDS.Windows.Forms.eDSSeparation hT_Separation2;
        private EDS.Windows.Forms.eDSLabel lbTPMIntegNote1;
        private EDS.Windows.Forms.eDSLabel lbNote;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;
        #endregion

        #region Constructor
        public TPMPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Override
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);

            base.Load_Event();
            return true;
        }

        public override bool Show_Event()
        {
            this.Enabled = true;

            // Re-read on every show so the buttons follow the current mode, not the one seen at
            // load.
            UpdataTPMButtonStatus();

            base.Show_Event();
            return true;
        }

        public override bool Hide_Event()
        {
            base.Hide_Event();
            return true;
        }

        public override bool Close_Event()
        {
            base.Close_Event();
            return true;
        }
        #endregion

        #region Function
        /// <summary>
        /// EnabledChanged fires only when Enabled actually changes, and InitializeComponent gives
        /// neither box an Image. The handlers are therefore called directly; without that, on first
        /// show or an unchanged mode the images would stay empty or stale.
        /// </summary>
        private void UpdataTPMButtonStatus()
        {
            if (SysEnv.IsEncWithTPM())
            {
                this.lbEncWithTPM.Enabled = false;
                this.picEncWithTPM.Enabled = false;

                this.lbEncWithoutTPM.Enabled = true;
                this.picEncWithoutTPM.Enabled = true;

                // The disabled box gets its disabled image through EnabledChanged; the enabled box
                // gets its normal image from MouseLeave. Neither handler reads its null arguments.
                picEncWithTPM_EnabledChanged(null, null);//refresh
                picEncWithoutTPM_MouseLeave(null, null);//refresh
            }
            else
            {
                this.lbEncWithTPM.Enabled = true;
                this.picEncWithTPM.Enabled = true;

                this.lbEncWithoutTPM.Enabled = false;
                this.picEncWithoutTPM.Enabled = false;

                picEncWithTPM_MouseLeave(null, null);//refresh
                picEncWithoutTPM_EnabledChanged(null, null);//refresh
            }
        }

        /// <summary>
        /// Pressed image; the MouseEnter and MouseLeave handlers set the hover and normal images
        /// from the matching resource triple.
        /// </summary>
        private void picEncWithTPM_MouseDown(object sender, MouseEventArgs e)
        {
            this.picEncWithTPM.Image = GetBitmapBySeries(
                EDS.Windows.Forms.Properties.Resources.Management_TPM_with_P,
                EDS.Windows.Forms.Properties.Resources.AspireIcon_withTPM_P,
                EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withTPM_P);
        }

        private void picEncWithTPM_MouseEnter(object sender, EventArgs e)
        {
            this.picEncWithTPM.Image = GetBitmapBySeries(
                EDS.Windows.Forms.Properties.Resources.Management_TPM_with_H,
                EDS.Windows.Forms.Properties.Resources.AspireIcon_withTPM_H,
                EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withTPM_H);
        }

        private void picEncWithTPM_MouseLeave(object sender, EventArgs e)
        {
            this.picEncWithTPM.Image = GetBitmapBySeries(
                EDS.Windows.Forms.Properties.Resources.Management_TPM_with_N,
                EDS.Windows.Forms.Properties.Resources.AspireIcon_withTPM_N,
                EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withTPM_N);
        }
        private void picEncWithoutTPM_MouseDown(object sender, MouseEventArgs e)
        {
            this.picEncWithoutTPM.Image = GetBitmapBySeries(
                EDS.Windows.Forms.Properties.Resources.Management_TPM_without_P,
                EDS.Windows.Forms.Properties.Resources.AspireIcon_withoutTPM_P,
                EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withoutTPM_P);
        }

        private void picEncWithoutTPM_MouseEnter(object sender, EventArgs e)
        {
            this.picEncWithoutTPM.Image = GetBitmapBySeries(
                EDS.Windows.Forms.Properties.Resources.Management_TPM_without_H,
                EDS.Windows.Forms.Properties.Resources.AspireIcon_withoutTPM_H,
                EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withoutTPM_H);
        }

        private void picEncWithoutTPM_MouseLeave(object sender, EventArgs e)
        {
            this.picEncWithoutTPM.Image = GetBitmapBySeries(
                EDS.Windows.Forms.Properties.Resources.Management_TPM_without_N,
                EDS.Windows.Forms.Properties.Resources.AspireIcon_withoutTPM_N,
                EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withoutTPM_N);
        }
        /// <summary>
        /// Returns the first bitmap when ETFModel.GetSeries is v25. Otherwise it returns the second
        /// when AlririoModel.CurrentSeries equals the series value compared below, else the third.
        /// E.g. a non-v25 model with any other series gets the third.
        /// </summary>
        private Bitmap GetBitmapBySeries(Bitmap v25Imag, Bitmap v30AspireImag, Bitmap v30TravelmateImag)
        {
            if (ETFModel.GetSeries == IETFModel.Series.v25)
            {
                return v25Imag;
            }
            else
            {
                if (AlririoModel.CurrentSeries == AlririoModel.Series.Aspire)
                    return v30AspireImag;
                else
                    return v30TravelmateImag;
            }
        }

        /// <summary>
        /// An enabled box returns to its normal image, a disabled one gets the disabled-state
        /// resources.
        /// </summary>
        private void picEncWithTPM_EnabledChanged(object sender, EventArgs e)
        {
            if (this.picEncWithTPM.Enabled)
                picEncWithTPM_MouseLeave(sender, e);
            else
                this.picEncWithTPM.Image = GetBitmapBySeries(
                    EDS.Windows.Forms.Properties.Resources.Management_TPM_with_D,
                    EDS.Windows.Forms.Properties.Resources.AspireIcon_withTPM_D,
                    EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withTPM_D);
        }
        private void picEncWithoutTPM_EnabledChanged(object sender, EventArgs e)
        {
            if (this.picEncWithoutTPM.Enabled)
                picEncWithoutTPM_MouseLeave(sender, e);
            else
                this.picEncWithoutTPM.Image = GetBitmapBySeries(
                    EDS.Windows.Forms.Properties.Resources.Management_TPM_without_D,
                    EDS.Windows.Forms.Properties.Resources.AspireIcon_withoutTPM_D,
                    EDS.Windows.Forms.Properties.Resources.TravelmateIcon_withoutTPM_D);
        }
        /// <summary>
        /// The status refresh runs first so the Enabled test reflects the mode now. If the mode
        /// already matches this box, it becomes disabled and nothing is launched.
        /// </summary>
        private void picEncWithTPM_Click(object sender, EventArgs e)
        {
            UpdataTPMButtonStatus();
            if (this.picEncWithTPM.Enabled)
            {
                // Runs from the AP directory with this page as owner window. TPM_STATUS_MUTATION
                // is 1 for the with-TPM box and 0 for the without-TPM box.
                SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), this.Handle, "eDScsp.exe", "-Operation ENC_WITH_TPM_CNVRT -TPM_STATUS_MUTATION 1");
            }
        }

        private void picEncWithoutTPM_Click(object sender, EventArgs e)
        {
            UpdataTPMButtonStatus();
            if (this.picEncWithoutTPM.Enabled)
            {
                SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), this.Handle, "eDScsp.exe", "-Operation ENC_WITH_TPM_CNVRT -TPM_STATUS_MUTATION 0");
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// The container, and with it the logo, is disposed before the base class disposes the page
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each picture box gets a position and five event handlers here but no Image. Label Text
        /// values equal their control names, and each label carries a Tag of TPM or COMMON. Every
        /// BeginInit and SuspendLayout is matched by EndInit and ResumeLayout at the end, so an
        /// added control must follow that pairing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TPMPage));
            this.ixtaTo1 = new EDS.Windows.Forms.eDSPoweredByLink();
            this.TPMPanel = new System.Windows.Forms.Panel();
            this.hT_Separation3 = new EDS.Windows.Forms.eDSSeparation();
            this.lbEncWithoutTPM = new EDS.Windows.Forms.eDSLabel();
            this.lbEncWithTPM = new EDS.Windows.Forms.eDSLabel();
            this.picEncWithoutTPM = new System.Windows.Forms.PictureBox();
            this.picEncWithTPM = new System.Windows.Forms.PictureBox();
            this.lbTPMIntegration = new EDS.Windows.Forms.eDSLabel();
            this.NotePanel = new System.Windows.Forms.Panel();
            this.hT_Separation2 = new EDS.Windows.Forms.eDSSeparation();
            this.lbTPMIntegNote1 = new EDS.Windows.Forms.eDSLabel();
            this.lbNote = new EDS.Windows.Forms.eDSLabel();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ixtaTo1)).BeginInit();
            this.TPMPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncWithoutTPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncWithTPM)).BeginInit();
            this.NotePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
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
            // TPMPanel
            // 
            this.TPMPanel.Controls.Add(this.hT_Separation3);
            this.TPMPanel.Controls.Add(this.lbEncWithoutTPM);
            this.TPMPanel.Controls.Add(this.lbEncWithTPM);
            this.TPMPanel.Controls.Add(this.picEncWithoutTPM);
            this.TPMPanel.Controls.Add(this.picEncWithTPM);
            this.TPMPanel.Controls.Add(this.lbTPMIntegration);
            this.TPMPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TPMPanel.Location = new System.Drawing.Point(20, 12);
            this.TPMPanel.Name = "TPMPanel";
            this.TPMPanel.Size = new System.Drawing.Size(475, 140);
            this.TPMPanel.TabIndex = 28;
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
            // lbEncWithoutTPM
            // 
            this.lbEncWithoutTPM.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbEncWithoutTPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbEncWithoutTPM.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbEncWithoutTPM.Location = new System.Drawing.Point(81, 83);
            this.lbEncWithoutTPM.Margin = new System.Windows.Forms.Padding(0);
            this.lbEncWithoutTPM.Name = "lbEncWithoutTPM";
            this.lbEncWithoutTPM.Size = new System.Drawing.Size(365, 35);
            this.lbEncWithoutTPM.TabIndex = 24;
            this.lbEncWithoutTPM.Tag = "TPM";
            this.lbEncWithoutTPM.Text = "lbEncWithoutTPM";
            this.lbEncWithoutTPM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEncWithoutTPM.UseMnemonic = false;
            // 
            // lbEncWithTPM
            // 
            this.lbEncWithTPM.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbEncWithTPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbEncWithTPM.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbEncWithTPM.Location = new System.Drawing.Point(81, 32);
            this.lbEncWithTPM.Margin = new System.Windows.Forms.Padding(0);
            this.lbEncWithTPM.Name = "lbEncWithTPM";
            this.lbEncWithTPM.Size = new System.Drawing.Size(367, 35);
            this.lbEncWithTPM.TabIndex = 23;
            this.lbEncWithTPM.Tag = "TPM";
            this.lbEncWithTPM.Text = "lbEncWithTPM";
            this.lbEncWithTPM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEncWithTPM.UseMnemonic = false;
            // 
            // picEncWithoutTPM
            // 
            this.picEncWithoutTPM.Location = new System.Drawing.Point(20, 83);
            this.picEncWithoutTPM.Margin = new System.Windows.Forms.Padding(0);
            this.picEncWithoutTPM.Name = "picEncWithoutTPM";
            this.picEncWithoutTPM.Size = new System.Drawing.Size(48, 48);
            this.picEncWithoutTPM.TabIndex = 22;
            this.picEncWithoutTPM.TabStop = false;
            this.picEncWithoutTPM.MouseLeave += new System.EventHandler(this.picEncWithoutTPM_MouseLeave);
            this.picEncWithoutTPM.Click += new System.EventHandler(this.picEncWithoutTPM_Click);
            this.picEncWithoutTPM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEncWithoutTPM_MouseDown);
            this.picEncWithoutTPM.MouseEnter += new System.EventHandler(this.picEncWithoutTPM_MouseEnter);
            this.picEncWithoutTPM.EnabledChanged += new System.EventHandler(this.picEncWithoutTPM_EnabledChanged);
            // 
            // picEncWithTPM
            // 
            this.picEncWithTPM.Location = new System.Drawing.Point(20, 30);
            this.picEncWithTPM.Margin = new System.Windows.Forms.Padding(0);
            this.picEncWithTPM.Name = "picEncWithTPM";
            this.picEncWithTPM.Size = new System.Drawing.Size(48, 48);
            this.picEncWithTPM.TabIndex = 21;
            this.picEncWithTPM.TabStop = false;
            this.picEncWithTPM.MouseLeave += new System.EventHandler(this.picEncWithTPM_MouseLeave);
            this.picEncWithTPM.Click += new System.EventHandler(this.picEncWithTPM_Click);
            this.picEncWithTPM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEncWithTPM_MouseDown);
            this.picEncWithTPM.MouseEnter += new System.EventHandler(this.picEncWithTPM_MouseEnter);
            this.picEncWithTPM.EnabledChanged += new System.EventHandler(this.picEncWithTPM_EnabledChanged);
            // 
            // lbTPMIntegration
            // 
            this.lbTPMIntegration.AutoSize = true;
            this.lbTPMIntegration.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbTPMIntegration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbTPMIntegration.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbTPMIntegration.Location = new System.Drawing.Point(0, 0);
            this.lbTPMIntegration.Margin = new System.Windows.Forms.Padding(0);
            this.lbTPMIntegration.MaximumSize = new System.Drawing.Size(480, 0);
            this.lbTPMIntegration.Name = "lbTPMIntegration";
            this.lbTPMIntegration.Size = new System.Drawing.Size(117, 15);
            this.lbTPMIntegration.TabIndex = 20;
            this.lbTPMIntegration.Tag = "TPM";
            this.lbTPMIntegration.Text = "lbTPMIntegration";
            this.lbTPMIntegration.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbTPMIntegration.UseMnemonic = false;
            // 
            // NotePanel
            // 
            this.NotePanel.Controls.Add(this.hT_Separation2);
            this.NotePanel.Controls.Add(this.lbTPMIntegNote1);
            this.NotePanel.Controls.Add(this.lbNote);
            this.NotePanel.Location = new System.Drawing.Point(20, 160);
            this.NotePanel.Name = "NotePanel";
            this.NotePanel.Size = new System.Drawing.Size(475, 195);
            this.NotePanel.TabIndex = 29;
            // 
            // hT_Separation2
            // 
            this.hT_Separation2.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation2.BackgroundImage")));
            this.hT_Separation2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation2.Location = new System.Drawing.Point(0, 22);
            this.hT_Separation2.Margin = new System.Windows.Forms.Padding(0);
            this.hT_Separation2.Name = "hT_Separation2";
            this.hT_Separation2.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation2.TabIndex = 31;
            this.hT_Separation2.TabStop = false;
            // 
            // lbTPMIntegNote1
            // 
            this.lbTPMIntegNote1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbTPMIntegNote1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbTPMIntegNote1.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbTPMIntegNote1.Location = new System.Drawing.Point(0, 31);
            this.lbTPMIntegNote1.Margin = new System.Windows.Forms.Padding(0);
            this.lbTPMIntegNote1.Name = "lbTPMIntegNote1";
            this.lbTPMIntegNote1.Size = new System.Drawing.Size(466, 153);
            this.lbTPMIntegNote1.TabIndex = 29;
            this.lbTPMIntegNote1.Tag = "TPM";
            this.lbTPMIntegNote1.Text = "lbTPMIntegNote1";
            this.lbTPMIntegNote1.UseMnemonic = false;
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lbNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbNote.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.lbNote.Location = new System.Drawing.Point(0, 0);
            this.lbNote.Margin = new System.Windows.Forms.Padding(0);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(49, 15);
            this.lbNote.TabIndex = 28;
            this.lbNote.Tag = "COMMON";
            this.lbNote.Text = "lbNote";
            this.lbNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbNote.UseMnemonic = false;
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 30;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // TPMPage
            // 
            this.Controls.Add(this.eDSPoweredByLogo1);
            this.Controls.Add(this.NotePanel);
            this.Controls.Add(this.TPMPanel);
            this.Controls.Add(this.ixtaTo1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Name = "TPMPage";
            ((System.ComponentModel.ISupportInitialize)(this.ixtaTo1)).EndInit();
            this.TPMPanel.ResumeLayout(false);
            this.TPMPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncWithoutTPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEncWithTPM)).EndInit();
            this.NotePanel.ResumeLayout(false);
            this.NotePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
