/*
 * Widget form that shows the personal secure disk's state and lets the user choose its auto-close
 * period from a drop-down. Create and Show_Event both gate on CreateVerify. Show_Event reloads the
 * shared PersonalSecureDisk instance and refreshes the controls through UpdataPSDStatus, and
 * Observer also triggers that refresh on a disk change message while the form is visible. Clicking
 * the period button opens a drop-down whose item order matches the disk's AutoCloseTimeList, so
 * the chosen index is passed straight back to the disk.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Alririo.Empowering.Windows.Forms;
using EDS.Windows.Forms;

namespace Egis.eDataSecurity.Plugin
{
    public class Widget : BaseWidget
    {
        #region private function
        private volatile PersonalSecureDisk PSD;
        private volatile TransDropDownForm _ItemContain;
        private volatile ItemInTransDropDownFormArray _ItemArray;
        #endregion private function

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Returns null instead of a widget when CreateVerify fails, so callers must check the
        /// result.
        /// </summary>
        public static Widget Create()
        {
            if (!CreateVerify())
            {
                return null;
            }
            return new Widget();
        }

        /// <summary>
        /// Requires the INI file and a running loader, plus an existing key store unless this is
        /// the first run.
        /// </summary>
        private static bool CreateVerify()
        {
            if (!SysEnv.IsINIFileExists())
            {
                return false;
            } 
            if (!ApFinder.IsLoaderRunning())
            {
                return false;
            }
            if (!SysEnv.IsFirstRun() && !SysEnv.IsKeyStoreExist())
            {
                return false;
            }
            return true;
        }
        private volatile System.Object LockObj = new System.Object();
        #region constructure
        /// <summary>
        /// Layout is finished last, after all INI text has been applied, because it reads lbPSD's
        /// width.
        /// </summary>
        private Widget()
        {
            InitializeComponent();

            lstOtherObject.Add(this.picBackground);
            lstOtherObject.Add(this.lbPSDStr);
            lstOtherObject.Add(this.lbDisplayCaption);
            lstOtherObject.Add(this.lbAutoClose);

            this.LoadLabelINI(this.lbDisplayCaption);
            this.LoadLabelINI(this.lbAutoClose);

            #region
            // Only the top of 30 survives; Left is reset from lbPSDStr.Right below.
            this.buttonClose.Location = new Point(254, 30);

            PSD = PersonalSecureDisk.Instance;
            _ItemArray = new ItemInTransDropDownFormArray();
            // Items are added in AutoCloseTimeList order, so a drop-down index maps straight to
            // SetAutoCloseTimeByIndex.
            foreach (string autoCloseTime in PSD.AutoCloseTimeList)
            {
                ItemInTransDropDownForm item = new ItemInTransDropDownForm(autoCloseTime);
                item.m_clrForeColor = Color.White;
                _ItemArray.Add(item);
            }
            IniFile.LoadFormUI(this);
            #endregion

            this.lbPSDStr.Text = this.lbPSD.Text;
            // The width is at least 140; with the designer left of 98, a narrower lbPSD gives the
            // close button a left edge of 238.
            this.lbPSDStr.Width = this.lbPSD.Width < 140 ? 140 : this.lbPSD.Width;
            this.buttonClose.Left = this.lbPSDStr.Right;

            // The background and the form end 21 pixels past the close button.
            this.picBackground.Width = buttonClose.Right + 21;
            this.Width = this.picBackground.Width;
        }
        #endregion constructure

        #region local function
        /// <summary>
        /// The label's Tag names the INI section and its Name the key, for example section
        /// eDSmanager and key lbAutoClose.
        /// </summary>
        private void LoadLabelINI(eDSNormalLabel lbObj)
        {
            lbObj.Text = IniFile.get_INIValue(lbObj.Tag.ToString(), lbObj.Name);
        }
        #endregion local function

        #region implement override Function

        #region
        public override bool Load_Event()
        {
            base.Load_Event();
            return true;
        }

        /// <summary>
        /// Returns false without showing when the checks fail; otherwise it reloads the disk state
        /// before refreshing, so the controls match it.
        /// </summary>
        public override bool Show_Event()
        {
            if (!Widget.CreateVerify())
            {
                return false;
            }

            PSD.Reload();

            this.UpdataPSDStatus(PSD.Open, PSD.AutoCloseTime);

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
        #endregion Api

        #endregion implement override Function

        #region Observer

        /// <summary>
        /// Refreshes only for the PSD_Change message and reports false for every message.
        /// </summary>
        public override bool Observer(Message Msg)
        {
            if (eDSMsg.EqualsMsg(Msg, eDSMsg.PSD_Change))
            {
                this.PSDInfoEvent(null, null);
            }
            base.Observer(Msg);
            return false;
        }


        private void PSDInfoEvent(Object sender, EventArgs e)
        {
            // A hidden widget is skipped; Show_Event refreshes it the next time it is shown.
            if (!this.Visible)
            {
                return;
            }

            this.UpdataPSDStatus(PSD.Open, PSD.AutoCloseTime);
        }
        #endregion Observer

        #region local function
        /// <summary>
        /// Status picks the open or closed image and label, and Timeout picks the period text;
        /// first run and a missing disk path instead show a message and blank and disable the
        /// period button.
        /// </summary>
        public void UpdataPSDStatus(Boolean Status, Int32 Timeout)
        {
            if (SysEnv.IsFirstRun())
            {
                this.cntlPSDStatus.Text = IniFile.get_INIValue(this.cntlPSDStatus.Tag.ToString(), "lbPSDNotInitiated");
                this.cntlPSDStatus.Visible = true;
                this.lbPSDStatus.Visible = false;
                this.picPSD.Visible = false;
                this.wbAutoLockPeriod.Text = "";
                this.wbAutoLockPeriod.Enabled = false;
                return;
            }
            if (!SysEnv.IsPSDFilePathExist())
            {
                this.cntlPSDStatus.Text = IniFile.get_INIValue(this.cntlPSDStatus.Tag.ToString(), "lbNOPSD");
                this.cntlPSDStatus.Visible = true;
                this.lbPSDStatus.Visible = false;
                this.picPSD.Visible = false;
                this.wbAutoLockPeriod.Text = "";
                this.wbAutoLockPeriod.Enabled = false;
                return;
            }
            this.cntlPSDStatus.Visible = false;

            this.picPSD.Image = (Status ? EDS.Windows.Forms.Properties.Resources.WidgetPSDStatus_CheckedNormalImage
                                : EDS.Windows.Forms.Properties.Resources.WidgetPSDStatus_NormalImage);
            this.picPSD.Visible = true;
            // Places the status text 2 pixels right of the image and 2 pixels below its top.
            this.lbPSDStatus.Left = this.picPSD.Right + 2;
            this.lbPSDStatus.Top = this.picPSD.Top + 2;
            this.lbPSDStatus.Text = (Status ? IniFile.get_INIValue("eDSmanager", "lbStatusOpen") : IniFile.get_INIValue("eDSmanager", "lbStatusClose"));
            this.lbPSDStatus.Visible = true;

            // The period button is disabled whenever CheckEDSAllApRunning with BothManage returns
            // true.
            if (ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.BothManage))
            {
                this.wbAutoLockPeriod.Enabled = false;
            }
            else
            {
                this.wbAutoLockPeriod.Enabled = true;
            }

            // In this case the period text is blank, but the enabled state set above is kept.
            if (SysEnv.IsCCPSDInProgress())
            {
                this.wbAutoLockPeriod.Text = "";
                return;
            }

            //load auto-close messgae
            this.wbAutoLockPeriod.Text = PSD.GetAutoCloseTimeTextByTimeout(Timeout);


        }
        #endregion local function

        #region implement event
        /// <summary>
        /// Each click builds a new drop-down, placed 2 pixels below the button in screen
        /// coordinates and as wide as the button; the selection handler reads the most recent one.
        /// </summary>
        private void wbAutoLockPeriod_Click(Object sender, EventArgs e)
        {
            lock (LockObj)
            {
                this._ItemContain = new TransDropDownForm();
                Point dropDownLocation = new Point(wbAutoLockPeriod.Left, wbAutoLockPeriod.Bottom + 2);
                dropDownLocation = this.PointToScreen(dropDownLocation);
                this._ItemContain.Show(this, _ItemArray, dropDownLocation, wbAutoLockPeriod.Width, 1);
                this._ItemContain.SelectedIndexChanged += new EventHandler(ItemContain_SelectedIndexChanged);
            }
        }

        private void ItemContain_SelectedIndexChanged(object sender, EventArgs e)
        {
            PSD.SetAutoCloseTimeByIndex(_ItemContain.SelectedIndex);
        }

        private void AppIcon_Click(object sender, EventArgs e)
        {
            PlatformInvoke.OpenETFWindow();
        }
        #endregion implement event
        #region UI code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The status image, both status labels and the hidden, disabled radio share the point
        /// (98,72); UpdataPSDStatus shows either cntlPSDStatus or the image with its label.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Widget));
            this.lbPSDStr = new EDS.Windows.Forms.eDSNormalLabel();
            this.lbAutoClose = new EDS.Windows.Forms.eDSNormalLabel();
            this.lbDisplayCaption = new EDS.Windows.Forms.eDSNormalLabel();
            this.wbAutoLockPeriod = new WidgetButton.WidgetButton();
            this.AppIcon = new System.Windows.Forms.PictureBox();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.cntlPSDStatus = new EDS.Windows.Forms.eDSNormalLabel();
            this.irPSDStatus = new Alririo.Empowering.Windows.Forms.ImageRadio();
            this.lbPSD = new EDS.Windows.Forms.eDSNormalLabel();
            this.picPSD = new System.Windows.Forms.PictureBox();
            this.lbPSDStatus = new EDS.Windows.Forms.eDSNormalLabel();
            ((System.ComponentModel.ISupportInitialize)(this.AppIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPSD)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPSDStr
            // 
            this.lbPSDStr.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSDStr.ForeColor = System.Drawing.Color.White;
            this.lbPSDStr.Location = new System.Drawing.Point(98, 31);
            this.lbPSDStr.Name = "lbPSDStr";
            this.lbPSDStr.Size = new System.Drawing.Size(160, 15);
            this.lbPSDStr.TabIndex = 3;
            this.lbPSDStr.Tag = "";
            this.lbPSDStr.Text = "lbPSD";
            // 
            // lbAutoClose
            // 
            this.lbAutoClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbAutoClose.ForeColor = System.Drawing.Color.White;
            this.lbAutoClose.Location = new System.Drawing.Point(98, 92);
            this.lbAutoClose.Name = "lbAutoClose";
            this.lbAutoClose.Size = new System.Drawing.Size(160, 19);
            this.lbAutoClose.TabIndex = 4;
            this.lbAutoClose.Tag = "eDSmanager";
            this.lbAutoClose.Text = "lbAutoClose";
            // 
            // lbDisplayCaption
            // 
            this.lbDisplayCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbDisplayCaption.ForeColor = System.Drawing.Color.White;
            this.lbDisplayCaption.Location = new System.Drawing.Point(98, 52);
            this.lbDisplayCaption.Name = "lbDisplayCaption";
            this.lbDisplayCaption.Size = new System.Drawing.Size(74, 17);
            this.lbDisplayCaption.TabIndex = 5;
            this.lbDisplayCaption.Tag = "eDSmanager";
            this.lbDisplayCaption.Text = "lbDisplayCaption";
            // 
            // wbAutoLockPeriod
            // 
            this.wbAutoLockPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.wbAutoLockPeriod.Location = new System.Drawing.Point(96, 110);
            this.wbAutoLockPeriod.Name = "wbAutoLockPeriod";
            this.wbAutoLockPeriod.Size = new System.Drawing.Size(125, 25);
            this.wbAutoLockPeriod.TabIndex = 0;
            this.wbAutoLockPeriod.Text = "Never ";
            this.wbAutoLockPeriod.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.wbAutoLockPeriod.UseVisualStyleBackColor = true;
            this.wbAutoLockPeriod.Click += new System.EventHandler(this.wbAutoLockPeriod_Click);
            // 
            // AppIcon
            // 
            this.AppIcon.BackColor = System.Drawing.Color.Transparent;
            this.AppIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AppIcon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.AppIcon.Image = EDS.Windows.Forms.Properties.Resources.WidgetAppIcon;
            this.AppIcon.Location = new System.Drawing.Point(18, 0);
            this.AppIcon.Name = "AppIcon";
            this.AppIcon.Size = new System.Drawing.Size(64, 97);
            this.AppIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AppIcon.TabIndex = 2;
            this.AppIcon.TabStop = false;
            this.AppIcon.Click += new System.EventHandler(this.AppIcon_Click);
            // 
            // picBackground
            // 
            this.picBackground.BackColor = System.Drawing.SystemColors.Control;
            this.picBackground.Image = EDS.Windows.Forms.Properties.Resources.WidgetBG;
            this.picBackground.Location = new System.Drawing.Point(0, 22);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(284, 129);
            this.picBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBackground.TabIndex = 3;
            this.picBackground.TabStop = false;
            // 
            // cntlPSDStatus
            // 
            this.cntlPSDStatus.AutoSize = true;
            this.cntlPSDStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cntlPSDStatus.ForeColor = System.Drawing.Color.White;
            this.cntlPSDStatus.Location = new System.Drawing.Point(98, 72);
            this.cntlPSDStatus.Name = "cntlPSDStatus";
            this.cntlPSDStatus.Size = new System.Drawing.Size(67, 15);
            this.cntlPSDStatus.TabIndex = 5;
            this.cntlPSDStatus.Tag = "eDSmanager";
            this.cntlPSDStatus.Text = "PSDStatus";
            // 
            // lbPSDStatus
            // 
            this.lbPSDStatus.AutoSize = true;
            this.lbPSDStatus.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSDStatus.ForeColor = System.Drawing.Color.White;
            this.lbPSDStatus.Location = new System.Drawing.Point(98, 72);
            this.lbPSDStatus.Name = "lbPSDStatus";
            this.lbPSDStatus.Size = new System.Drawing.Size(77, 15);
            this.lbPSDStatus.TabIndex = 5;
            this.lbPSDStatus.Text = "lbPSDStatus";
            // 
            // irPSDStatus
            // 
            this.irPSDStatus.AutoSize = true;
            this.irPSDStatus.BackColor = System.Drawing.Color.Transparent;
            this.irPSDStatus.CheckedDisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedDisabledImage")));
            this.irPSDStatus.CheckedHoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedHoveredImage")));
            this.irPSDStatus.CheckedNormalImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedNormalImage")));
            this.irPSDStatus.CheckedPressedImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedPressedImage")));
            this.irPSDStatus.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.DisabledImage")));
            this.irPSDStatus.DrawPressPanel = false;
            this.irPSDStatus.Enabled = false;
            this.irPSDStatus.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.irPSDStatus.ForeColor = System.Drawing.Color.White;
            this.irPSDStatus.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.HoveredImage")));
            this.irPSDStatus.ImgTextDis = 0;
            this.irPSDStatus.Location = new System.Drawing.Point(98, 72);
            this.irPSDStatus.Name = "irPSDStatus";
            this.irPSDStatus.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.NormalImage")));
            this.irPSDStatus.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.PressedImage")));
            this.irPSDStatus.Size = new System.Drawing.Size(82, 20);
            this.irPSDStatus.Strechable = false;
            this.irPSDStatus.TabIndex = 6;
            this.irPSDStatus.TabStop = true;
            this.irPSDStatus.Text = "PSDStatus";
            this.irPSDStatus.TextVisiable = true;
            this.irPSDStatus.UseVisualStyleBackColor = true;
            this.irPSDStatus.Visible = false;
            // 
            // lbPSD
            // 
            this.lbPSD.AutoSize = true;
            this.lbPSD.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSD.ForeColor = System.Drawing.Color.White;
            this.lbPSD.Location = new System.Drawing.Point(98, 45);
            this.lbPSD.Name = "lbPSD";
            this.lbPSD.Size = new System.Drawing.Size(41, 15);
            this.lbPSD.TabIndex = 7;
            this.lbPSD.Tag = "eDSmanager";
            this.lbPSD.Text = "label1";
            this.lbPSD.Visible = false;
            // 
            // picPSD
            // 
            this.picPSD.BackColor = System.Drawing.Color.Transparent;
            this.picPSD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picPSD.Location = new System.Drawing.Point(98, 72);
            this.picPSD.Name = "picPSD";
            this.picPSD.Size = new System.Drawing.Size(100, 50);
            this.picPSD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPSD.TabIndex = 7;
            this.picPSD.TabStop = false;
            // 
            // Widget
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(496, 168);
            this.Controls.Add(this.picPSD);
            this.Controls.Add(this.lbPSD);
            this.Controls.Add(this.lbPSDStatus);
            this.Controls.Add(this.irPSDStatus);
            this.Controls.Add(this.cntlPSDStatus);
            this.Controls.Add(this.wbAutoLockPeriod);
            this.Controls.Add(this.AppIcon);
            this.Name = "Widget";
            this.Text = "Widget";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.AppIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPSD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox AppIcon;
        private System.Windows.Forms.PictureBox picBackground;
        private EDS.Windows.Forms.eDSNormalLabel lbPSDStr;
        private EDS.Windows.Forms.eDSNormalLabel lbAutoClose;
        private EDS.Windows.Forms.eDSNormalLabel lbDisplayCaption;
        public WidgetButton.WidgetButton wbAutoLockPeriod;
        private EDS.Windows.Forms.eDSNormalLabel cntlPSDStatus;
        private Alririo.Empowering.Windows.Forms.ImageRadio irPSDStatus;
        private EDS.Windows.Forms.eDSNormalLabel lbPSD;
        private EDS.Windows.Forms.eDSNormalLabel lbPSDStatus;
        private System.Windows.Forms.PictureBox picPSD;
        #endregion UI code
    }
}
