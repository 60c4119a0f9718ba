/*
 * Settings page for a personal secure disk: it shows whether the disk is open, its auto-lock
 * period, drive letter, capacity and used space, and lets the user apply changes to them.
 * Load_Event takes the PersonalSecureDisk singleton and wires the editable controls to
 * VerifyChange. Show_Event and the disk messages that Observer receives call UpdateUI, which
 * copies the disk state into the controls under LockObject. VerifyChange compares the edited
 * values with the disk and, through SetUIStyle, enables Apply and the setup controls.
 * lbApply_Click then creates, deletes, resizes or reconfigures the disk, and LeavePageVerify
 * offers to apply pending edits when the page is hidden or closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Specialized;
using EDS.Windows.Forms;
using Framework.UIComponent;
using Font = System.Drawing.Font;
using IWin32Window = System.Windows.Forms.IWin32Window;


namespace Egis.eDataSecurity.Plugin
{
    /// <summary>
    /// Overrides the BasePage lifecycle hooks (Load, Show, Hide, Close, Observer), and each
    /// override also calls the base version.
    /// </summary>
    public class PSDPage : BasePage
    {
        private System.ComponentModel.IContainer components = null;
        private EDS.Windows.Forms.eDSButton lbApply;
        private EDS.Windows.Forms.eDSMngrNormalLabel lbDeskTopSearchWarning;
        private EDS.Windows.Forms.eDSLabel lbNoteChangPSDPswd;
        private EDS.Windows.Forms.eDSLabel lbNoteCaption;
        private EDS.Windows.Forms.eDSLabel lbPSDUsedSize;
        private EDS.Windows.Forms.eDSLabel lbPSDCapacity;
        private EDS.Windows.Forms.eDSLabel lbPSDPhysicalDisk;
        private EDS.Windows.Forms.eDSLabel lbAutoLockPeriod;
        private EDS.Windows.Forms.eDSLabel lbOpenClose;
        private EDS.Windows.Forms.eDSLabel lbChangePsdConf;
        public EDS.Windows.Forms.eDSRadioButton lbOpen;
        public EDS.Windows.Forms.eDSRadioButton lbCloseBtn;
        public EDS.Windows.Forms.eDSComboBox cmbxAutoLockPeriod;
        public EDS.Windows.Forms.eDSComboBox cmbxPhysicalDisk;
        /// <summary>
        /// Capacity in megabytes, shown beside the MB label; typed input is limited to four digits
        /// by MaxLength and the key filter, so at most 9999.
        /// </summary>
        public EDS.Windows.Forms.eDSTextBox txtCapacity;
        private EDS.Windows.Forms.eDSLabel lbMB;
        private EDS.Windows.Forms.eDSLabel lbPSDUsedCapacity;
        private EDS.Windows.Forms.eDSSeparation hT_Separation1;
        private EDS.Windows.Forms.eDSSeparation hT_Separation2;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;

        /// <summary>
        /// Set in Load_Event from PersonalSecureDisk.Instance; the methods that read it need
        /// Load_Event to have run first.
        /// </summary>
        private volatile PersonalSecureDisk PSD;
        /// <summary>
        /// Set once the no-disk branch of VerifyChange has chosen the default auto-lock entry, so
        /// later edits keep the user's choice; UpdateUI clears it on every refresh.
        /// </summary>
        private volatile bool UIInitialFlagOnNoPSD;
        /// <summary>
        /// True while UpdateUI writes into the controls, so VerifyChange ignores the change events
        /// those writes raise.
        /// </summary>
        private volatile bool UpdateFlag;
        /// <summary>
        /// While true, Observer ignores PSD_Change messages; lbApply_Click raises it around its own
        /// change of the auto-close time.
        /// </summary>
        private bool Lock_PSD_Change_Event;

        /// <summary>
        /// Disposes the designer container, which owns the logo component, before the base control
        /// is disposed.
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
        /// Builds and positions the page's controls. Apply starts disabled and the Close radio
        /// button checked; only Apply, the warning link and the capacity box get handlers here, and
        /// the rest are wired in Load_Event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSDPage));
            this.lbApply = new EDS.Windows.Forms.eDSButton();
            this.lbDeskTopSearchWarning = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.lbNoteChangPSDPswd = new EDS.Windows.Forms.eDSLabel();
            this.lbNoteCaption = new EDS.Windows.Forms.eDSLabel();
            this.lbPSDUsedSize = new EDS.Windows.Forms.eDSLabel();
            this.lbPSDCapacity = new EDS.Windows.Forms.eDSLabel();
            this.lbPSDPhysicalDisk = new EDS.Windows.Forms.eDSLabel();
            this.lbAutoLockPeriod = new EDS.Windows.Forms.eDSLabel();
            this.lbOpenClose = new EDS.Windows.Forms.eDSLabel();
            this.lbChangePsdConf = new EDS.Windows.Forms.eDSLabel();
            this.lbOpen = new EDS.Windows.Forms.eDSRadioButton();
            this.lbCloseBtn = new EDS.Windows.Forms.eDSRadioButton();
            this.cmbxAutoLockPeriod = new EDS.Windows.Forms.eDSComboBox();
            this.cmbxPhysicalDisk = new EDS.Windows.Forms.eDSComboBox();
            this.txtCapacity = new EDS.Windows.Forms.eDSTextBox();
            this.lbMB = new EDS.Windows.Forms.eDSLabel();
            this.lbPSDUsedCapacity = new EDS.Windows.Forms.eDSLabel();
            this.hT_Separation1 = new EDS.Windows.Forms.eDSSeparation();
            this.hT_Separation2 = new EDS.Windows.Forms.eDSSeparation();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbApply
            // 
            this.lbApply.AutoResizeWithText = true;
            this.lbApply.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbApply.ButtonIcon = null;
            this.lbApply.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
            this.lbApply.Enabled = false;
            this.lbApply.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbApply.ForeColor = System.Drawing.Color.Black;
            this.lbApply.Location = new System.Drawing.Point(381, 320);
            this.lbApply.Name = "lbApply";
            this.lbApply.Size = new System.Drawing.Size(105, 26);
            this.lbApply.TabIndex = 0;
            this.lbApply.Tag = "COMMON";
            this.lbApply.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbApply.UseVisualStyleBackColor = false;
            this.lbApply.Click += new System.EventHandler(this.lbApply_Click);
            // 
            // lbDeskTopSearchWarning
            // 
            this.lbDeskTopSearchWarning.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbDeskTopSearchWarning.AutoSize = true;
            this.lbDeskTopSearchWarning.BackColor = System.Drawing.Color.Transparent;
            this.lbDeskTopSearchWarning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDeskTopSearchWarning.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lbDeskTopSearchWarning.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbDeskTopSearchWarning.Location = new System.Drawing.Point(19, 272);
            this.lbDeskTopSearchWarning.MaximumSize = new System.Drawing.Size(346, 0);
            this.lbDeskTopSearchWarning.Name = "lbDeskTopSearchWarning";
            this.lbDeskTopSearchWarning.Size = new System.Drawing.Size(156, 15);
            this.lbDeskTopSearchWarning.TabIndex = 42;
            this.lbDeskTopSearchWarning.Tag = "COMMON";
            this.lbDeskTopSearchWarning.Text = "lbDeskTopSearchWarning";
            this.lbDeskTopSearchWarning.Click += new System.EventHandler(this.lbDeskTopSearchWarning_Click);
            // 
            // lbNoteChangPSDPswd
            // 
            this.lbNoteChangPSDPswd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lbNoteChangPSDPswd.AutoSize = true;
            this.lbNoteChangPSDPswd.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbNoteChangPSDPswd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbNoteChangPSDPswd.ForeColor = System.Drawing.Color.Black;
            this.lbNoteChangPSDPswd.Location = new System.Drawing.Point(19, 213);
            this.lbNoteChangPSDPswd.MaximumSize = new System.Drawing.Size(476, 0);
            this.lbNoteChangPSDPswd.Name = "lbNoteChangPSDPswd";
            this.lbNoteChangPSDPswd.Size = new System.Drawing.Size(136, 15);
            this.lbNoteChangPSDPswd.TabIndex = 43;
            this.lbNoteChangPSDPswd.Tag = "eDSmanager";
            this.lbNoteChangPSDPswd.Text = "lbNoteChangPSDPswd";
            // 
            // lbNoteCaption
            // 
            this.lbNoteCaption.AutoSize = true;
            this.lbNoteCaption.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbNoteCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbNoteCaption.ForeColor = System.Drawing.Color.Black;
            this.lbNoteCaption.Location = new System.Drawing.Point(19, 181);
            this.lbNoteCaption.Name = "lbNoteCaption";
            this.lbNoteCaption.Size = new System.Drawing.Size(86, 15);
            this.lbNoteCaption.TabIndex = 45;
            this.lbNoteCaption.Tag = "COMMON";
            this.lbNoteCaption.Text = "lbNoteCaption";
            this.lbNoteCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbPSDUsedSize
            // 
            this.lbPSDUsedSize.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbPSDUsedSize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSDUsedSize.ForeColor = System.Drawing.Color.Black;
            this.lbPSDUsedSize.Location = new System.Drawing.Point(19, 154);
            this.lbPSDUsedSize.Name = "lbPSDUsedSize";
            this.lbPSDUsedSize.Size = new System.Drawing.Size(320, 24);
            this.lbPSDUsedSize.TabIndex = 47;
            this.lbPSDUsedSize.Tag = "eDSmanager";
            this.lbPSDUsedSize.Text = "lbPSDUsedSize";
            // 
            // lbPSDCapacity
            // 
            this.lbPSDCapacity.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbPSDCapacity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSDCapacity.ForeColor = System.Drawing.Color.Black;
            this.lbPSDCapacity.Location = new System.Drawing.Point(19, 128);
            this.lbPSDCapacity.Name = "lbPSDCapacity";
            this.lbPSDCapacity.Size = new System.Drawing.Size(320, 24);
            this.lbPSDCapacity.TabIndex = 48;
            this.lbPSDCapacity.Tag = "eDSmanager";
            this.lbPSDCapacity.Text = "lbPSDCapacity";
            // 
            // lbPSDPhysicalDisk
            // 
            this.lbPSDPhysicalDisk.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbPSDPhysicalDisk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSDPhysicalDisk.ForeColor = System.Drawing.Color.Black;
            this.lbPSDPhysicalDisk.Location = new System.Drawing.Point(19, 102);
            this.lbPSDPhysicalDisk.Name = "lbPSDPhysicalDisk";
            this.lbPSDPhysicalDisk.Size = new System.Drawing.Size(320, 24);
            this.lbPSDPhysicalDisk.TabIndex = 49;
            this.lbPSDPhysicalDisk.Tag = "eDSmanager";
            this.lbPSDPhysicalDisk.Text = "lbPSDPhysicalDisk";
            // 
            // lbAutoLockPeriod
            // 
            this.lbAutoLockPeriod.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbAutoLockPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbAutoLockPeriod.ForeColor = System.Drawing.Color.Black;
            this.lbAutoLockPeriod.Location = new System.Drawing.Point(19, 76);
            this.lbAutoLockPeriod.Name = "lbAutoLockPeriod";
            this.lbAutoLockPeriod.Size = new System.Drawing.Size(320, 24);
            this.lbAutoLockPeriod.TabIndex = 50;
            this.lbAutoLockPeriod.Tag = "eDSmanager";
            this.lbAutoLockPeriod.Text = "lbAutoLockPeriod";
            // 
            // lbOpenClose
            // 
            this.lbOpenClose.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbOpenClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbOpenClose.ForeColor = System.Drawing.Color.Black;
            this.lbOpenClose.Location = new System.Drawing.Point(19, 50);
            this.lbOpenClose.Name = "lbOpenClose";
            this.lbOpenClose.Size = new System.Drawing.Size(320, 24);
            this.lbOpenClose.TabIndex = 51;
            this.lbOpenClose.Tag = "eDSmanager";
            this.lbOpenClose.Text = "lbOpenClose..............................................................LLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLL";
            // 
            // lbChangePsdConf
            // 
            this.lbChangePsdConf.AutoSize = true;
            this.lbChangePsdConf.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbChangePsdConf.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbChangePsdConf.ForeColor = System.Drawing.Color.Black;
            this.lbChangePsdConf.Location = new System.Drawing.Point(19, 15);
            this.lbChangePsdConf.Name = "lbChangePsdConf";
            this.lbChangePsdConf.Size = new System.Drawing.Size(108, 15);
            this.lbChangePsdConf.TabIndex = 53;
            this.lbChangePsdConf.Tag = "eDSmanager";
            this.lbChangePsdConf.Text = "lbChangePsdConf";
            this.lbChangePsdConf.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbOpen
            // 
            this.lbOpen.AutoResize = false;
            this.lbOpen.BackColor = System.Drawing.Color.Transparent;
            this.lbOpen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbOpen.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbOpen.Location = new System.Drawing.Point(344, 49);
            this.lbOpen.Name = "lbOpen";
            this.lbOpen.Size = new System.Drawing.Size(83, 19);
            this.lbOpen.TabIndex = 54;
            this.lbOpen.Tag = "eDSmanager";
            this.lbOpen.Text = "lbOpen";
            this.lbOpen.UseVisualStyleBackColor = false;
            // 
            // lbCloseBtn
            // 
            this.lbCloseBtn.AutoResize = false;
            this.lbCloseBtn.BackColor = System.Drawing.Color.Transparent;
            this.lbCloseBtn.Checked = true;
            this.lbCloseBtn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCloseBtn.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.lbCloseBtn.Location = new System.Drawing.Point(422, 49);
            this.lbCloseBtn.Name = "lbCloseBtn";
            this.lbCloseBtn.Size = new System.Drawing.Size(90, 19);
            this.lbCloseBtn.TabIndex = 55;
            this.lbCloseBtn.TabStop = true;
            this.lbCloseBtn.Tag = "COMMON";
            this.lbCloseBtn.Text = "lbCloseBtn";
            this.lbCloseBtn.UseVisualStyleBackColor = false;
            // 
            // cmbxAutoLockPeriod
            // 
            this.cmbxAutoLockPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cmbxAutoLockPeriod.DroppedDown = false;
            this.cmbxAutoLockPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cmbxAutoLockPeriod.ForeColor = System.Drawing.Color.Black;
            this.cmbxAutoLockPeriod.ImageCount = 0;
            this.cmbxAutoLockPeriod.Location = new System.Drawing.Point(344, 72);
            this.cmbxAutoLockPeriod.MaxDropDownItems = 8;
            this.cmbxAutoLockPeriod.MouseEntered = false;
            this.cmbxAutoLockPeriod.Name = "cmbxAutoLockPeriod";
            this.cmbxAutoLockPeriod.SelectedBackColor = System.Drawing.Color.FromArgb(78, 193, 251);
            this.cmbxAutoLockPeriod.SelectedIndex = -1;
            this.cmbxAutoLockPeriod.Size = new System.Drawing.Size(121, 25);
            this.cmbxAutoLockPeriod.TabIndex = 56;
            // 
            // cmbxPhysicalDisk
            // 
            this.cmbxPhysicalDisk.BackColor = System.Drawing.Color.Transparent;
            this.cmbxPhysicalDisk.DroppedDown = false;
            this.cmbxPhysicalDisk.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cmbxPhysicalDisk.ForeColor = System.Drawing.Color.Black;
            this.cmbxPhysicalDisk.ImageCount = 0;
            this.cmbxPhysicalDisk.Location = new System.Drawing.Point(344, 100);
            this.cmbxPhysicalDisk.MaxDropDownItems = 8;
            this.cmbxPhysicalDisk.MouseEntered = false;
            this.cmbxPhysicalDisk.Name = "cmbxPhysicalDisk";
            this.cmbxPhysicalDisk.SelectedBackColor = System.Drawing.Color.FromArgb(78, 193, 251);
            this.cmbxPhysicalDisk.SelectedIndex = -1;
            this.cmbxPhysicalDisk.Size = new System.Drawing.Size(121, 25);
            this.cmbxPhysicalDisk.TabIndex = 57;
            // 
            // txtCapacity
            // 
            this.txtCapacity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCapacity.ForeColor = System.Drawing.Color.Black;
            this.txtCapacity.Location = new System.Drawing.Point(344, 128);
            this.txtCapacity.MaxLength = 4;
            this.txtCapacity.Name = "txtCapacity";
            this.txtCapacity.Size = new System.Drawing.Size(64, 21);
            this.txtCapacity.TabIndex = 58;
            this.txtCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbxCapacity_KeyPress);
            // 
            // lbMB
            // 
            this.lbMB.AutoSize = true;
            this.lbMB.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbMB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbMB.ForeColor = System.Drawing.Color.Black;
            this.lbMB.Location = new System.Drawing.Point(416, 131);
            this.lbMB.Name = "lbMB";
            this.lbMB.Size = new System.Drawing.Size(24, 15);
            this.lbMB.TabIndex = 59;
            this.lbMB.Text = "MB";
            this.lbMB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPSDUsedCapacity
            // 
            this.lbPSDUsedCapacity.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lbPSDUsedCapacity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSDUsedCapacity.ForeColor = System.Drawing.Color.Black;
            this.lbPSDUsedCapacity.Location = new System.Drawing.Point(341, 154);
            this.lbPSDUsedCapacity.Name = "lbPSDUsedCapacity";
            this.lbPSDUsedCapacity.Size = new System.Drawing.Size(121, 32);
            this.lbPSDUsedCapacity.TabIndex = 60;
            this.lbPSDUsedCapacity.Text = "PSDUsedCapacity";
            // 
            // hT_Separation1
            // 
            this.hT_Separation1.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation1.BackgroundImage")));
            this.hT_Separation1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation1.Location = new System.Drawing.Point(19, 205);
            this.hT_Separation1.Name = "hT_Separation1";
            this.hT_Separation1.Size = new System.Drawing.Size(467, 2);
            this.hT_Separation1.TabIndex = 61;
            this.hT_Separation1.TabStop = false;
            // 
            // hT_Separation2
            // 
            this.hT_Separation2.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation2.BackgroundImage")));
            this.hT_Separation2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation2.Location = new System.Drawing.Point(19, 40);
            this.hT_Separation2.Name = "hT_Separation2";
            this.hT_Separation2.Size = new System.Drawing.Size(467, 2);
            this.hT_Separation2.TabIndex = 62;
            this.hT_Separation2.TabStop = false;
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 63;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // PSDPage
            // 
            this.Controls.Add(this.eDSPoweredByLogo1);
            this.Controls.Add(this.lbApply);
            this.Controls.Add(this.hT_Separation2);
            this.Controls.Add(this.hT_Separation1);
            this.Controls.Add(this.lbPSDUsedCapacity);
            this.Controls.Add(this.lbMB);
            this.Controls.Add(this.txtCapacity);
            this.Controls.Add(this.cmbxPhysicalDisk);
            this.Controls.Add(this.cmbxAutoLockPeriod);
            this.Controls.Add(this.lbCloseBtn);
            this.Controls.Add(this.lbOpen);
            this.Controls.Add(this.lbChangePsdConf);
            this.Controls.Add(this.lbOpenClose);
            this.Controls.Add(this.lbAutoLockPeriod);
            this.Controls.Add(this.lbPSDPhysicalDisk);
            this.Controls.Add(this.lbPSDCapacity);
            this.Controls.Add(this.lbPSDUsedSize);
            this.Controls.Add(this.lbNoteCaption);
            this.Controls.Add(this.lbNoteChangPSDPswd);
            this.Controls.Add(this.lbDeskTopSearchWarning);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "PSDPage";
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Tick count of the last start or end of UpdateUI; VerifyChange uses it to let a stale
        /// UpdateFlag expire.
        /// </summary>
        long UpdateTime = DateTime.Now.Ticks;

        /// <summary>
        /// Bit flags, so kinds combine: ReloadPSD | EnablePage is 5 and makes UpdateUI reload the
        /// disk and then enable the page.
        /// </summary>
        [Flags]
        private enum UpdateKind
        {
            ReloadPSD = 1,
            RefreshPSD = 2,
            EnablePage = 4
        }

        /// <summary>
        /// Serializes UpdateUI and VerifyChange. A C# lock can be re-entered by the same thread, so
        /// a VerifyChange raised by control writes inside a locked section does not deadlock.
        /// </summary>
        volatile private object LockObject = new object();

        public PSDPage()
        {
            InitializeComponent();
        }
        // ë¶ˆëŸ¬ì˜¬ ë•Œ
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);

            // The note label is AutoSize, so its Bottom follows its text; the warning link is
            // placed 10 pixels under it and Apply 20 pixels under the link.
            lbDeskTopSearchWarning.Top = lbNoteChangPSDPswd.Bottom + 10;
            lbApply.Top = lbDeskTopSearchWarning.Bottom + 20;

            // The disk is reloaded before its auto-lock list is read into the combo.
            PSD = PersonalSecureDisk.Instance;
            PSD.Reload();

            // combobox input value
            cmbxAutoLockPeriod.Items.Clear();
            cmbxAutoLockPeriod.Items.AddRange(PSD.AutoCloseTimeList);

            // Attached only after PSD is set, because VerifyChange reads it on every event.
            lbOpen.CheckedChanged += new EventHandler(VerifyChange);
            cmbxAutoLockPeriod.SelectedIndexChanged += new EventHandler(VerifyChange);
            cmbxPhysicalDisk.SelectedIndexChanged += new EventHandler(VerifyChange);
            txtCapacity.TextChanged += new EventHandler(VerifyChange);

            base.Load_Event();

            return (true);
        }

        // íŽ˜ì´ì§€ê°€ ë³´ì—¬ì§ˆë•Œ 
        public override bool Show_Event()
        {
            // Every showing of the page refreshes the disk state and the controls.
            EnterPageVerify();

            base.Show_Event();

            UpdateUI(UpdateKind.RefreshPSD);

            return (true);
        }

        // íŽ˜ì´ì§€ê°€ ê°ì¶°ì§ˆë•Œ
        public override bool Hide_Event()
        {
            // Offers to apply unsaved edits before the page is hidden.
            LeavePageVerify();

            base.Hide_Event();

            return (true);
        }

        // íŽ˜ì´ì§€ê°€ ì™„ì „ížˆ ë‹«íž˜ë•Œ. (ì¢…ë£Œ ì§ì „)
        public override bool Close_Event()
        {
            if (LeavePageVerify() == false)
                return (false);

            base.Close_Event();

            return (true);
        }

        // ë©”ì„¸ì§€ ì „ë‹¬ ë°›ìŒ
        override public bool Observer(System.Windows.Forms.Message Msg)
        {
            // A disk state change refreshes the controls, unless lbApply_Click is in the middle of
            // applying.
            if (eDSMsg.EqualsMsg(Msg, eDSMsg.PSD_Change) && Lock_PSD_Change_Event == false)
            {
                // PSD ìƒíƒœê°€ ë³€ê²½ë˜ì—ˆì„ ë•Œ
                PSDInfoEvent(null, null);
            }
            if (eDSMsg.EqualsMsg(Msg, eDSMsg.Update_PSDPage))
            {
                // PSD ì„¤ì •ì„ ì ‘ê·¼ ê°€ëŠ¥í•œ ìƒíƒœë¡œ ë°”ê¾¼ë‹¤.
                PSDInfoEvent(null, null);
                // This message also re-enables the page, which lbApply_Click leaves disabled when
                // a disk operation returns true.
                this.Enabled = true;
            }
            base.Observer(Msg);

            // Returns false whatever the message was.
            return (false);
        }

        //
        // verification when showing page
        //
        private bool EnterPageVerify()
        {
            return (true);
        }


        //
        // verification before closing page
        //
        private bool LeavePageVerify()
        {
            // Prompts only when the page is usable and Apply is enabled, meaning VerifyChange
            // found an edit that can be applied.
            if (this.Enabled && lbApply.Enabled)
            {
                MessageForm msgform = new MessageForm(null, "lbApplyChangeCaption", "eDSmanager", "lbApplyChangeText", "eDSmanager",
                                                        tagICONTYPE.ICON_QUESTION, tagBUTTON.MB_YESNO);
                msgform.ShowDialog(this);

                if (tagACTION.IDYES == msgform.getMESSAGE().ACTION)
                {
                    // Yes applies through the same path as the button.
                    lbApply_Click(null, null);
                }
                else
                {
                    // No drops the pending state, so a later hide or close does not ask again
                    // until another edit enables Apply.
                    lbApply.Enabled = false;
                }
                msgform.Dispose();
            }

            // Returns true for both answers, so hiding or closing goes ahead.
            return (true);
        }

        /// <summary>
        /// Used by both Observer branches; it passes RefreshPSD only, so the disk is refreshed, not
        /// reloaded.
        /// </summary>
        private void PSDInfoEvent(object sender, EventArgs e)
        {
            UpdateUI(UpdateKind.RefreshPSD);
        }

        //
        // initialize UI
        //
        private bool UpdateUI(UpdateKind Kind)
        {
            // UpdateFlag is raised before any control is written, so the writes below do not count
            // as user edits.
            lock (LockObject)
            {
                try
                {
                    UpdateTime = DateTime.Now.Ticks;
                    this.UpdateFlag = true;

                    // create property
                    if ((Kind & UpdateKind.ReloadPSD) != 0)
                    {
                        // ReloadPSD and RefreshPSD can both be set; the reload runs first.
                        PSD.Reload();
                    }

                    if ((Kind & UpdateKind.RefreshPSD) != 0)
                    {
                        PSD.Refresh();
                    }

                    bool lsUpdateFlag = false;
                    StringCollection lsNewList = new StringCollection();
                    DiskLetter letterstat = new DiskLetter();
                    letterstat.GetDiskLetter(ref lsNewList);

                    // The combo items are replaced only when the count differs or an item at the
                    // same position differs, so the same entries in another order count as a
                    // change; an identical list keeps its items and selection.
                    if (lsNewList.Count != cmbxPhysicalDisk.Items.Count)
                    {
                        lsUpdateFlag = true;
                    }
                    else
                    {
                        for (int i = 0; i < lsNewList.Count; i++)
                        {
                            if (lsNewList[i] != cmbxPhysicalDisk.Items[i].ToString())
                            {
                                lsUpdateFlag = true;
                                break;
                            }
                        }
                    }
                    if (lsUpdateFlag)
                    {
                        cmbxPhysicalDisk.Items.Clear();
                        cmbxPhysicalDisk.Items.AddRange(lsNewList);
                    }

                    // EnablePage is applied after the disk work, so the page stays disabled while
                    // the disk reloads.
                    if ((Kind & UpdateKind.EnablePage) != 0)
                    {
                        this.Enabled = true;
                    }

                    // input UI
                    if (PSD.Ready == true)
                    {
                        if (PSD.Open == true)
                        {
                            lbOpen.Checked = true;
                        }
                        else
                        {
                            lbCloseBtn.Checked = true;
                        }

                        // lock timer
                        cmbxAutoLockPeriod.SelectedIndex = PSD.GetAutoCloseTimeIndex();

                        // drive letter
                        for (int i = 0; i < cmbxPhysicalDisk.Items.Count; i++)
                        {
                            // If the disk's letter is not in the list, the previous selection
                            // stays.
                            if (cmbxPhysicalDisk.Items[i].ToString() == PSD.VMDFLetter)
                            {
                                cmbxPhysicalDisk.SelectedIndex = i;
                                break;
                            }
                        }

                        // store capacity
                        txtCapacity.Text = PSD.TotalSize.ToString();

                        // used capacity
                        lbPSDUsedCapacity.Text = PSD.UsedSizePercentageFormat;
                    }
                    // Each refresh lets the no-disk branch of VerifyChange choose the default
                    // auto-lock entry again. The SetUIStyle call that follows leaves Apply
                    // disabled; with no ready disk it also disables the setup controls and resets
                    // them to defaults.
                    UIInitialFlagOnNoPSD = false;


                    // set user interface
                    SetUIStyle(false, PSD.Ready, !PSD.Ready);

                    // The flag is cleared last, so the change events raised by that reset are
                    // ignored too.
                    UpdateTime = DateTime.Now.Ticks;
                    this.UpdateFlag = false;

                    return (true);
                }
                catch
                {
                    // An exception also returns true and skips clearing UpdateFlag; VerifyChange
                    // then stays silent until its 9-second limit passes.
                    return (true);
                }
            }
        }


        //
        // input factor for verifying change
        //
        private void VerifyChange(object sender, EventArgs e)
        {
            // Skips events raised while UpdateUI runs. DateTime ticks are 100 ns, so 90,000,000
            // ticks is 9 seconds; a flag older than that is cleared and the check goes on.
            if (UpdateFlag)
            {
                if (DateTime.Now.Ticks - UpdateTime > 90000000)
                {
                    UpdateFlag = false;
                }
                else
                {
                    return;
                }
            }

            lock (LockObject)
            {
                try
                {
                    // With either combo unselected, the controls are reset to defaults and Apply
                    // is disabled.
                    if (cmbxAutoLockPeriod.SelectedIndex == -1 ||
                        cmbxPhysicalDisk.SelectedIndex == -1)
                    {
                        SetUIStyle(false, true, true);
                        return;
                    }

                    // if PSD is existing
                    if (PSD.Ready == true)
                    {
                        // used capacity
                        lbPSDUsedCapacity.Text = PSD.UsedSizePercentageFormat;

                        // An empty capacity disables both Apply and the setup controls.
                        if (txtCapacity.Text.Trim() == "")
                        {
                            SetUIStyle(false, false, false);
                            return;
                        }

                        Int32 OldCapacity = 0;
                        Int32 NewCapacity;

                        OldCapacity = PSD.TotalSize;
                        NewCapacity = Convert.ToInt32(txtCapacity.Text);

                        // A capacity change outranks the other settings. With TotalSize 500, text
                        // 600 that CheckSizeRange accepts enables Apply and setup; text 0, if
                        // rejected by the range check, enables Apply with setup locked, and
                        // lbApply_Click treats 0 as deleting the disk; any other rejected value
                        // disables both.
                        if (NewCapacity != OldCapacity)
                        {
                            if (PSD.CheckSizeRange(NewCapacity) == true)
                            {
                                SetUIStyle(true, true, false);
                            }
                            else if (NewCapacity == 0)
                            {
                                SetUIStyle(true, false, false);
                            }
                            else
                            {
                                SetUIStyle(false, false, false);
                            }
                        }
                        else
                        {
                            // With the capacity unchanged, Apply is enabled if the open state, the
                            // auto-lock time or the drive letter differs from the disk.
                            if (lbOpen.Checked != PSD.Open)
                            {
                                SetUIStyle(true, true, false);
                            }
                            else if (cmbxAutoLockPeriod.SelectedIndex != -1 && PSD.GetAutoCloseTimeByIndex(cmbxAutoLockPeriod.SelectedIndex) != PSD.AutoCloseTime)
                            {
                                SetUIStyle(true, true, false);
                            }
                            else if (cmbxPhysicalDisk.SelectedIndex != -1 && cmbxPhysicalDisk.SelectedItem.Text != PSD.VMDFLetter)
                            {
                                SetUIStyle(true, true, false);
                            }
                            else
                            {
                                SetUIStyle(false, true, false);
                            }
                        }
                    }
                    else// if PSD is not existing
                    {
                        // With no disk yet, a capacity in range enables Apply and the setup
                        // controls that UpdateUI disabled.
                        if (txtCapacity.Text.Length != 0)
                        {
                            Int32 NewCapacity = Convert.ToInt32(txtCapacity.Text);

                            if (PSD.CheckSizeRange(NewCapacity) == true)
                            {
                                SetUIStyle(true, true, false);
                                if (!UIInitialFlagOnNoPSD)
                                {
                                    // On the first valid capacity after a refresh, auto-lock entry
                                    // 3 is preselected; UIInitialFlagOnNoPSD keeps later edits
                                    // from overwriting the user's choice.
                                    this.cmbxAutoLockPeriod.SelectedIndex = 3;
                                    this.UIInitialFlagOnNoPSD = true;
                                }
                            }
                            else
                            {
                                SetUIStyle(false, false, false);
                            }
                        }
                        else
                        {
                            SetUIStyle(false, false, false);
                        }
                    }
                }
                catch
                {
                    // Text that is not a number is treated like an empty field.
                    SetUIStyle(false, false, false);
                    return;
                }
            }
        }

        //
        // set style of UI
        //
        private void SetUIStyle(bool ApplyEnable, bool SetupEnable, bool InitialSetupValue)
        {
            // enable/disable apply button
            this.lbApply.Enabled = ApplyEnable;

            // enable/disable other ui element
            this.lbOpen.Enabled = SetupEnable;
            this.lbCloseBtn.Enabled = SetupEnable;
            this.cmbxAutoLockPeriod.Enabled = SetupEnable;
            this.cmbxPhysicalDisk.Enabled = SetupEnable;

            // set initial value
            if (InitialSetupValue == true)
            {
                // Defaults used when there is no disk or a combo lost its selection: closed, the
                // first auto-lock and drive entries, capacity 0 and no used-space text.
                this.lbCloseBtn.Checked = true;
                this.cmbxAutoLockPeriod.SelectedIndex = 0;
                this.cmbxPhysicalDisk.SelectedIndex = 0;
                this.txtCapacity.Text = "0";
                this.lbPSDUsedCapacity.Text = "";
            }
        }

        //
        // apply PSD setting
        //
        private void lbApply_Click(object sender, EventArgs e)
        {
            // Returns at once while the page is disabled, so a click or Enter during an apply does
            // nothing.
            if (this.Enabled == false)
            {
                return;
            }

            try
            {
                // The page stays disabled until UpdateUI runs with EnablePage, the Update_PSDPage
                // message arrives, or the catch re-enables it.
                this.Enabled = false;
                // Reloads so the branches below compare against the disk's current state.
                PSD.Reload();

                // if PSD is existing
                if (PSD.Ready == true)
                {
                    // used capacity
                    lbPSDUsedCapacity.Text = PSD.UsedSizePercentageFormat;

                    // With capacity text and drive letter both unchanged, only the open state or
                    // the auto-lock time can differ.
                    if (txtCapacity.Text == PSD.TotalSize.ToString() &&
                        cmbxPhysicalDisk.SelectedItem.Text == PSD.VMDFLetter)
                    {
                        // only setting value change
                        Int32 NewAuCloseTime = 0;
                        // Entry 0 is stored as 0 without parsing its text; other entries are
                        // parsed from their text.
                        if (cmbxAutoLockPeriod.SelectedIndex == 0)
                        {
                            NewAuCloseTime = 0;
                        }
                        else
                        {
                            NewAuCloseTime = Convert.ToInt32(cmbxAutoLockPeriod.SelectedItem.Text);
                        }
                        if (NewAuCloseTime != PSD.AutoCloseTime)
                        {
                            // This suppresses the PSD_Change message that setting AutoCloseTime
                            // may raise, so Observer does not refresh the UI in the middle of
                            // applying. Every path that follows clears the flag again, an
                            // exception too.
                            Lock_PSD_Change_Event = true;
                            PSD.AutoCloseTime = NewAuCloseTime;
                        }
                        SetUIStyle(false, PSD.Ready, false);
                        // When the open state differs and OpenClosePSD returns true, the method
                        // returns with the page still disabled and the flag cleared; otherwise the
                        // disk is reloaded and the page re-enabled.
                        if (lbOpen.Checked != PSD.Open && PSD.OpenClosePSD(this) == true)
                        {
                            Lock_PSD_Change_Event = false;
                            return;
                        }
                        UpdateUI(UpdateKind.ReloadPSD | UpdateKind.EnablePage);
                        Hide();
                        Show();
                        Lock_PSD_Change_Event = false;
                    }
                    else
                    {
                        // PSD drive capacity setting change
                        Int32 Capacity = Convert.ToInt32(txtCapacity.Text);

                        // Capacity 0 deletes the disk. The open state is passed as "1" or "0" from
                        // Convert.ToInt32 of the radio button, and the auto-lock time as the
                        // number of the selected entry.
                        if (Capacity == 0)
                        {
                            if (PSD.DeletePSD(this, Convert.ToInt32(lbOpen.Checked).ToString(),
                                              PSD.GetAutoCloseTimeByIndex(cmbxAutoLockPeriod.SelectedIndex).ToString(),
                                              txtCapacity.Text) == true)
                            {
                                // A true result returns with the page disabled, as after the other
                                // disk operations.
                                return;
                            }
                            UpdateUI(UpdateKind.ReloadPSD | UpdateKind.EnablePage);
                            Hide();
                            Show();
                        }
                        else if (Capacity >= PSD.UsedSize)
                        {
                            // A capacity of at least the used size resizes or moves the disk; with
                            // 350 used, 400 is accepted and 300 goes to the warning below.
                            if (PSD.ChangePSD(this, Convert.ToInt32(lbOpen.Checked).ToString(),
                                              PSD.GetAutoCloseTimeByIndex(cmbxAutoLockPeriod.SelectedIndex).ToString(),
                                              Capacity, cmbxPhysicalDisk.SelectedItem.Text) == true)
                            {
                                return;
                            }
                            UpdateUI(UpdateKind.ReloadPSD | UpdateKind.EnablePage);
                            Hide();
                            Show();
                        }
                        else
                        {
                            // The warning joins the two INI texts with a blank line, and the page
                            // is refreshed afterwards.
                            String strMessage = IniFile.get_INIValue("eDSmanager", "lbCapacityWrong") + "\n\n" +
                                                IniFile.get_INIValue("eDSmanager", "lbCapacityRule");

                            MessageForm msgForm = new MessageForm(null, "lbWarnTitle", "COMMON", null, null,
                                                                  tagICONTYPE.ICON_INFORMATION, tagBUTTON.MB_OK);
                            msgForm.SetDescriptionString(strMessage);
                            msgForm.ShowDialog(this);
                            msgForm.Dispose();
                            UpdateUI(UpdateKind.ReloadPSD | UpdateKind.EnablePage);
                            Hide();
                            Show();

                            return;
                        }
                    }
                }
                else	// if PSD is not existing
                {
                    // With no disk yet, one is created from the chosen settings; the capacity is
                    // passed as the typed text.
                    if (PSD.CreatePSD(this, Convert.ToInt32(lbOpen.Checked).ToString(),
                                  PSD.GetAutoCloseTimeByIndex(cmbxAutoLockPeriod.SelectedIndex).ToString(),
                                  txtCapacity.Text,
                                  cmbxPhysicalDisk.SelectedItem.Text) == true)
                    {
                        return;
                    }
                    UpdateUI(UpdateKind.ReloadPSD | UpdateKind.EnablePage);
                }
            }
            catch
            {
                // The page and disk change messages come back, as on the other failure paths.
                Lock_PSD_Change_Event = false;
                this.Enabled = true;
                return;
            }
        }

        private void lbDeskTopSearchWarning_Click(object sender, EventArgs e)
        {
            // Shows the warning dialog modally and disposes it once it closes.
            DSTWarningForm frmDSTWarning = new DSTWarningForm();
            frmDSTWarning.ShowDialog();
            frmDSTWarning.Dispose();
        }

        private void txtbxCapacity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pass; backspace (8) passes for editing; Enter (13) applies when Apply is
            // enabled; any other key is swallowed by setting Handled.
            if (Char.IsDigit(e.KeyChar) == false)
            {
                if (e.KeyChar == 8)	// back space
                    return;

                if (e.KeyChar == 13 && lbApply.Enabled == true)	// enter key
                {
                    lbApply_Click(sender, e);
                    return;
                }

                e.Handled = true;
            }
        }
    }
}
