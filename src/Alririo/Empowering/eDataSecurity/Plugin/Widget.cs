/*
 * A topmost desktop widget that shows the secure disk's open or closed state and lets the user
 * choose its auto-close period. Create runs CreateVerify and yields no widget when a prerequisite
 * is missing. Show_Event reruns those checks, reloads the shared PersonalSecureDisk and redraws
 * through UpdataPSDStatus, which Observer also triggers on PSD_Change. The period button opens a
 * drop-down built from AutoCloseTimeList, and the chosen index is written back with
 * SetAutoCloseTimeByIndex. Clicking the app icon posts the open message to the host window through
 * PlatformInvoke.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Drawing;

using Alririo.Empowering.Windows.Forms;
using Label = System.Windows.Forms.Label;
using PictureBox = System.Windows.Forms.PictureBox;


namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// Plugin Module
    /// </summary>
    public class Widget : BaseWidget
    {
        /// <summary>
        /// The shared PersonalSecureDisk.Instance. It is read on each refresh and written when a
        /// drop-down item is chosen.
        /// </summary>
        volatile PersonalSecureDisk PSD;
        /// <summary>
        /// The most recently opened drop-down. It is replaced on every click and read by the
        /// selection handler.
        /// </summary>
        volatile Alririo.Empowering.Windows.Forms.TransDropDownForm _ItemContain;
        /// <summary>
        /// Built once in the constructor in AutoCloseTimeList order, which is why a selected index
        /// maps straight back to a time.
        /// </summary>
        volatile Alririo.Empowering.Windows.Forms.ItemInTransDropDownFormArray _ItemArray;
        /// <summary>
        /// Serializes creating and showing the drop-down in wbAutoLockPeriod_Click.
        /// </summary>
        private volatile System.Object LockObj = new System.Object();

        /// <summary>
        /// Construct of Wedge Object
        /// </summary>
        public static Widget Create()
        {
            // Callers must null-check the result, because a failed check returns null instead of a
            // widget.
            if (!CreateVerify())
            {
                return null;
            }

            return new Widget();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: the INI file must exist, then the
        /// loader must be running, then the key store must exist. The key store check is skipped on
        /// a first run.
        /// </summary>
        private static bool CreateVerify()
        {
            if (!eDataSecurity.IsINIFileExists())
            {
                return false;
            }

            if (!ApFinder.IsRunning(ApFinder.AP.LOADER))
            {
                //人為限制在loader執行時才開啟eDSplugin
                return false;
            }

            if (!eDataSecurity.IsFirstRun())
            {
                if (!eDataSecurity.IsKeyStoreExist())
                {
                    return false;
                }
            }

            return true;
        }


        private Widget()
        {
            // Creates the controls, hands the background and three caption labels to the base
            // through lstOtherObject, and loads their texts from the INI file. It also moves the
            // base close button to (254, 30).
            InitializeComponent();

            lstOtherObject.Add(picBackground);
            lstOtherObject.Add(lbPSD);
            lstOtherObject.Add(lbDisplayCaption);
            lstOtherObject.Add(lbAutoClose);

            LoadLabelINI(lbPSD);
            LoadLabelINI(lbDisplayCaption);
            LoadLabelINI(lbAutoClose);

            buttonClose.Location = new System.Drawing.Point(254, 30);

            PSD = PersonalSecureDisk.Instance;

            _ItemArray = new ItemInTransDropDownFormArray();
            // One white-text drop-down item per entry, kept in list order so indexes line up with
            // SetAutoCloseTimeByIndex.
            foreach (string item in PSD.AutoCloseTimeList)
            {
                ItemInTransDropDownForm newItem = new ItemInTransDropDownForm(item);
                newItem.m_clrForeColor = System.Drawing.Color.White;
                _ItemArray.Add(newItem);
            }

            IniFile.LoadFormUI(this);

        }

        private void LoadLabelINI(Label lbObj)
        {
            // Tag is the INI section and Name is the key; for example, lbPSD reads key "lbPSD"
            // from section "eDSmanager". A label without a Tag would throw here.
            lbObj.Text = IniFile.get_INIValue(lbObj.Tag.ToString(), lbObj.Name);
        }

        /// <exclude/>
        public override bool Load_Event()
        {
            base.Load_Event();

            return true;
        }

        /// <exclude/>
        public override bool Show_Event()
        {
            // Refuses to show when a check now fails, for example because the loader has exited
            // since Create.
            if (!CreateVerify())
            {
                return false;
            }

            // Reloads before drawing so the display reflects current settings rather than what was
            // read at construction.
            PSD.Reload();
            UpdataPSDStatus(PSD.Open, PSD.AutoCloseTime);

            base.Show_Event();

            return true;
        }

        /// <exclude/>
        public override bool Hide_Event()
        {
            base.Hide_Event();

            return true;
        }

        /// <exclude/>
        public override bool Close_Event()
        {
            base.Close_Event();

            return true;
        }


        /// <exclude/>
        public override bool Observer(Message Msg)
        {
            // Only PSD_Change triggers a refresh. Every message is still passed to the base, and
            // false is returned in all cases.
            if (eDSPlugin.ObserverEvent.EqualsMsg(Msg, eDSPlugin.ObserverEvent.PSD_Change))
                PSDInfoEvent(null, null);

            base.Observer(Msg);
            return false;
        }




        private void PSDInfoEvent(object sender, EventArgs e)
        {
            // A hidden widget skips the redraw, because Show_Event refreshes it when it next
            // appears.
            if (!Visible)
                return;

            UpdataPSDStatus(PSD.Open, PSD.AutoCloseTime);
        }

        /// <summary>
        /// Updata Widget IR status display
        /// </summary>
        /// <param name="Status">PSD Status</param>
        /// <param name="Timeout">Dismount count down</param>
        public void UpdataPSDStatus(bool Status, int Timeout)
        {
            // A first run shows the not-initiated text and a missing PSD file shows the no-PSD
            // text. In both cases the period button is cleared and disabled. cntlPSDStatus and
            // irPSDStatus share location (98, 72), so each branch makes only one of them visible.
            if (eDataSecurity.IsFirstRun())
            {
                // First setup
                cntlPSDStatus.Text = IniFile.get_INIValue(cntlPSDStatus.Tag.ToString(), "lbPSDNotInitiated");
                cntlPSDStatus.Visible = true;
                irPSDStatus.Visible = false;
                wbAutoLockPeriod.Text = "";
                wbAutoLockPeriod.Enabled = false;
            }
            else if (!eDataSecurity.IsPSDFilePathExist())
            {
                // PSD File not exist
                cntlPSDStatus.Text = IniFile.get_INIValue(cntlPSDStatus.Tag.ToString(), "lbNOPSD");
                cntlPSDStatus.Visible = true;
                irPSDStatus.Visible = false;
                wbAutoLockPeriod.Text = "";
                wbAutoLockPeriod.Enabled = false;
            }
            else
            {
                cntlPSDStatus.Visible = false;
                irPSDStatus.Text = (Status) ? IniFile.get_INIValue("eDSmanager", "lbStatusOpen") : IniFile.get_INIValue("eDSmanager", "lbStatusClose");
                irPSDStatus.Checked = Status;
                irPSDStatus.Visible = true;
                // The period button is disabled whenever CheckEDSAllApRunning reports true for
                // BothManage, whatever the Status argument is.
                if (ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.BothManage))
                {
                    wbAutoLockPeriod.Enabled = false;
                }
                else
                {
                    wbAutoLockPeriod.Enabled = true;
                }

                // While IsCCPSDInProgress is true the period text is blank, even if the button was
                // just enabled.
                if (eDataSecurity.IsCCPSDInProgress())
                {
                    wbAutoLockPeriod.Text = "";
                }
                else
                {
                    wbAutoLockPeriod.Text = PSD.GetAutoCloseTimeTextByTimeout(Timeout);
                }
            }
        }


        private void wbAutoLockPeriod_Click(object sender, EventArgs e)
        {
            lock (LockObj)
            {
                _ItemContain = new TransDropDownForm();
                // The drop-down opens 2 px below the button, converted from client to screen
                // coordinates.
                Point newPoint = new Point(wbAutoLockPeriod.Left, wbAutoLockPeriod.Bottom + 2);
                newPoint = this.PointToScreen(newPoint);
                _ItemContain.Show(this, _ItemArray, newPoint, _ItemContain.Width, 1);
                _ItemContain.SelectedIndexChanged += new System.EventHandler(this.ItemContain_SelectedIndexChanged);
            }
        }

        private void ItemContain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads _ItemContain, so it uses the SelectedIndex of the most recently opened
            // drop-down.
            PSD.SetAutoCloseTimeByIndex(_ItemContain.SelectedIndex);
        }

        private void AppIcon_Click(object sender, EventArgs e)
        {
            // Posts the open message to the host window. Nothing is reported if that window cannot
            // be found.
            PlatformInvoke.OpenETFWindow();
        }

        /// <exclude/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components;
        PictureBox AppIcon;
        PictureBox picBackground;
        Label lbPSD;
        Label lbAutoClose;
        Label lbDisplayCaption;
        public WidgetButton.WidgetButton wbAutoLockPeriod;
        public Alririo.Empowering.Windows.Forms.ImageRadio irPSDStatus;
        private System.Windows.Forms.Label cntlPSDStatus;

        /// <summary>
        /// Only cntlPSDStatus, wbAutoLockPeriod, irPSDStatus and AppIcon are added to Controls. The
        /// background and the three captions are created here and passed to the base by the
        /// constructor. Caption texts set here are placeholders that the INI file overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Widget));
            this.lbPSD = new System.Windows.Forms.Label();
            this.lbAutoClose = new System.Windows.Forms.Label();
            this.lbDisplayCaption = new System.Windows.Forms.Label();
            this.wbAutoLockPeriod = new WidgetButton.WidgetButton();
            this.irPSDStatus = new Alririo.Empowering.Windows.Forms.ImageRadio();
            this.AppIcon = new System.Windows.Forms.PictureBox();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.cntlPSDStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.AppIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPSD
            // 
            this.lbPSD.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbPSD.ForeColor = System.Drawing.Color.White;
            this.lbPSD.Location = new System.Drawing.Point(98, 31);
            this.lbPSD.Name = "lbPSD";
            this.lbPSD.Size = new System.Drawing.Size(160, 15);
            this.lbPSD.TabIndex = 3;
            this.lbPSD.Tag = "eDSmanager";
            this.lbPSD.Text = "lbPSD";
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
            this.wbAutoLockPeriod.Size = new System.Drawing.Size(120, 25);
            this.wbAutoLockPeriod.TabIndex = 0;
            this.wbAutoLockPeriod.Text = "Never ";
            this.wbAutoLockPeriod.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.wbAutoLockPeriod.UseVisualStyleBackColor = true;
            this.wbAutoLockPeriod.Visible = true;
            this.wbAutoLockPeriod.Click += new System.EventHandler(this.wbAutoLockPeriod_Click);
            // 
            // irPSDStatus
            // 
            this.irPSDStatus.AutoCheck = false;
            this.irPSDStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.irPSDStatus.CheckedDisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedDisabledImage")));
            this.irPSDStatus.CheckedHoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedHoveredImage")));
            this.irPSDStatus.CheckedNormalImage = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.WidgetPSDStatus_CheckedNormalImage;
            this.irPSDStatus.CheckedPressedImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.CheckedPressedImage")));
            this.irPSDStatus.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.DisabledImage")));
            this.irPSDStatus.DrawPressPanel = false;
            this.irPSDStatus.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.irPSDStatus.ForeColor = System.Drawing.Color.White;
            this.irPSDStatus.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.HoveredImage")));
            this.irPSDStatus.ImgTextDis = 0;
            this.irPSDStatus.Location = new System.Drawing.Point(98, 72);
            this.irPSDStatus.Name = "irPSDStatus";
            this.irPSDStatus.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.NormalImage")));
            this.irPSDStatus.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("irPSDStatus.PressedImage")));
            this.irPSDStatus.Size = new System.Drawing.Size(80, 20);
            this.irPSDStatus.Strechable = false;
            this.irPSDStatus.TabIndex = 3;
            this.irPSDStatus.Text = "PSDStatus";
            this.irPSDStatus.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.irPSDStatus.TextVisiable = true;
            this.irPSDStatus.UseVisualStyleBackColor = false;
            // 
            // AppIcon
            // 
            this.AppIcon.BackColor = System.Drawing.Color.Transparent;
            this.AppIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AppIcon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.AppIcon.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.WidgetAppIcon;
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
            this.picBackground.Image = global::Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.WidgetBG;
            this.picBackground.Location = new System.Drawing.Point(0, 22);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(284, 129);
            this.picBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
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
            // Widget
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(496, 168);
            this.Controls.Add(this.cntlPSDStatus);
            this.Controls.Add(this.wbAutoLockPeriod);
            this.Controls.Add(this.irPSDStatus);
            this.Controls.Add(this.AppIcon);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Widget";
            this.Text = "Widget";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.AppIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
