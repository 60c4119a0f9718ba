/*
 * A pop-up widget menu that shows whether the personal secure disk is open, offers a button to
 * open or close it, and lets the user pick an auto-close time. Instances come only from Create,
 * which runs the same environment checks that ShowMenu repeats before each display. UpdataStatus
 * reads the PersonalSecureDisk singleton and sets the labels, which button and combo box are
 * enabled, and the combo selection, and then UpdateLayout sizes the width and centres the
 * controls. A shared flag stops the combo's change handler from writing back selections that the
 * code sets itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using EDS.Windows.Forms;//CPlatformInvoke
using Framework.PluginInterface;

namespace Egis.eDataSecurity.Plugin
{
    public class eDSMenu : Framework.UIComponent.BaseMenu
    {
        /// <summary>
        /// Holds the PersonalSecureDisk singleton, set in the constructor. It is read on each
        /// status refresh and written when the user clicks or changes the auto-close time.
        /// </summary>
        volatile PersonalSecureDisk PSD;
        /// <summary>
        /// The minimum margin in pixels kept on each side of the widest control, also used as the
        /// step when the menu widens.
        /// </summary>
        private readonly int WidthGap = 20;
        #region Windows Form Designer generated code
        /// <summary>
        /// Set to true only while code assigns cboAutoClose.SelectedIndex, so
        /// cboAutoClose_SelectedIndexChanged ignores that change and does not save it as a user
        /// choice.
        /// </summary>
        private bool cboAutoCloseUpdata = false;

        /// <summary>
        /// Private, so Create and its checks are the only way to get an instance.
        /// </summary>
        private eDSMenu()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            #region UI Size调整

            //调整页面高度
            Graphics gr = this.CreateGraphics();
            // AutoScaleMode is None, so extra height is added by hand above 96 DPI. At DpiX 120,
            // 0.417*24=10.008 rounds to 10: the form grows 10px and the four lower controls move
            // down 10px, while lbEDSProduct stays put.
            if (gr.DpiX > 96)
            {
                const double HeightPerDpi = 0.417;
                int iDelta = (int)Math.Round(HeightPerDpi * (gr.DpiX - 96), 0);
                this.Height += iDelta;

                PSDStatus.Top += iDelta;
                PSDAction.Top += iDelta;
                lbAutoClose.Top += iDelta;
                cboAutoClose.Top += iDelta;
            }
            gr.Dispose();
            #endregion UI Size调整

            PSD = PersonalSecureDisk.Instance;
            #region InitialAutoCloseCmb

            // The combo items are added in the order of AutoCloseTimeList, so a combo index can be
            // passed straight to GetAutoCloseTimeIndex and SetAutoCloseTimeByIndex.
            foreach (string item in PSD.AutoCloseTimeList)
            {
                cboAutoClose.Items.Add(item);
            }

            #endregion InitialAutoCloseCmb			
            //Load Form's Label text from Language File
            IniFile.LoadFormUI(this);

            PSDStatus.SetCustomizeColor(System.Drawing.Color.White, System.Drawing.Color.Transparent);
            lbAutoClose.SetCustomizeColor(System.Drawing.Color.White, System.Drawing.Color.Transparent);
            lbEDSProduct.SetCustomizeColor(System.Drawing.Color.White, System.Drawing.Color.Transparent);
        }
        #endregion Windows Form Designer generated code

        #region IMenu 成员
        /// <summary>
        /// Returns null when CreateVerify fails, so callers must check for null.
        /// </summary>
        public static eDSMenu Create()
        {
            if (!CreateVerify())
            {
                return null;
            }
            return new eDSMenu();
        }
        /// <summary>
        /// Requires the INI file and a running loader. The key store is required only after the
        /// first run; on the first run it may not exist yet.
        /// </summary>
        private static bool CreateVerify()
        {
            //whether egis\EDS.ini path is valid
            if (!SysEnv.IsINIFileExists())
            {
                return false;
            }
            //whether egis\eDSLauncher.exe is running
            if (!ApFinder.IsLoaderRunning())
            {
                return false;
            }
            if (!SysEnv.IsFirstRun())
            {
                //whether Keystore is existed
                if (!SysEnv.IsKeyStoreExist())
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The checks run again on every show and quietly skip the display if they fail. The disk
        /// state is reloaded only when the menu is hidden, so showing an already visible menu keeps
        /// its current state.
        /// </summary>
        public override void ShowMenu(uint edge, Framework.UIComponent.BaseMenu.InsideLayout insideLayout)
        {
            if (!CreateVerify())
            {
                return;
            }
            if (!this.Visible)
            {
                PSD.Reload();
                UpdataStatus(PSD.Open, PSD.AutoCloseTime);
            }
            base.ShowMenu(edge, insideLayout);
        }
        #endregion IMenu 成员
        public override void HideMenu()
        {
            base.HideMenu();
        }
        /// <summary>
        /// Refreshes the display only while the menu is visible on a PSD_Change message, and
        /// returns false in every case.
        /// </summary>
        public bool Observer(Message Msg)
        {
            if (eDSMsg.EqualsMsg(Msg, eDSMsg.PSD_Change))
            {
                if (this.Visible)
                {
                    UpdataStatus(PSD.Open, PSD.AutoCloseTime);
                }
            }
            return false;
        }

        private void NoPSDStatus()
        {
            PSDStatus.Text = IniFile.get_INIValue("eDSmanager", "LbPSDNotInitiated");
            PSDAction.Text = IniFile.get_INIValue("eDSmanager", "lbWidgetCreatePSD");
            PSDAction.Enabled = true;
            //Auto Close Control
            cboAutoCloseUpdata = true;
            // Resets the selection to the first item under the flag, so the handler does not store
            // it, and then disables the combo.
            cboAutoClose.SelectedIndex = 0;
            cboAutoCloseUpdata = false;
            cboAutoClose.Enabled = false;
            UpdateLayout();
        }
        /// <summary>
        /// If the first run is not done or there is no disk file, the no-disk view is shown
        /// instead. Otherwise the Status and Timeout arguments pick the labels, and the enabled
        /// state depends on whether another eDataSecurity application is running.
        /// </summary>
        private void UpdataStatus(bool Status, int Timeout)
        {
            if (SysEnv.IsFirstRun())
            {//Not inited
                NoPSDStatus();
                return;
            }
            if (!SysEnv.IsPSDFilePathExist())
            {
                NoPSDStatus();
                return;
            }

            PSDStatus.Visible = true;
            lbAutoClose.Visible = true;
            cboAutoClose.Visible = true;
            if (Status)
            {
                PSDStatus.Text = IniFile.get_INIValue("eDSmanager", "lbEnablePSD");
                PSDAction.Text = IniFile.get_INIValue("COMMON", "lbCloseBtn");
            }
            else
            {
                PSDStatus.Text = IniFile.get_INIValue("eDSmanager", "lbDisablePSD");
                PSDAction.Text = IniFile.get_INIValue("eDSmanager", "lbOpen");
            }
            //Disable PSDAction and cboAutoClose if any eDataSecurity ap is running
            if (ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.ManageRegistry))
            {
                PSDAction.Enabled = false;
                cboAutoClose.Enabled = false;
            }
            else
            {
                PSDAction.Enabled = true;
                cboAutoClose.Enabled = true;
            }
            //Auto Close Control
            cboAutoCloseUpdata = true;
            // The stored index is used, not Timeout. The flag keeps this assignment from being
            // saved back.
            cboAutoClose.SelectedIndex = PSD.GetAutoCloseTimeIndex();
            cboAutoCloseUpdata = false;
            UpdateLayout();
        }
        /// <summary>
        /// Raises FullWidth to the control's width plus both gaps when that is larger. For example,
        /// a 170px control needs 210.
        /// </summary>
        private void GetFullWidth(Control Ctl, ref int FullWidth)
        {
            if ((Ctl.Width + WidthGap * 2) > FullWidth)
            {
                FullWidth = Ctl.Width + WidthGap * 2;
            }
        }
        /// <summary>
        /// Starts at 110px and widens to fit the widest control plus margins.
        /// </summary>
        private void UpdateLayout()
        {
            int mFullWidth = 110;
            GetFullWidth(this.lbEDSProduct, ref mFullWidth);
            GetFullWidth(this.PSDStatus, ref mFullWidth);
            GetFullWidth(this.PSDAction, ref mFullWidth);
            GetFullWidth(this.lbAutoClose, ref mFullWidth);
            GetFullWidth(this.cboAutoClose, ref mFullWidth);
            this.Width = mFullWidth;
            CenterControls();
            // Centring can leave a left-aligned label close to the right edge, so the width grows
            // in 20px steps until both labels keep a 20px right margin, and stops at 640px or
            // more.
            while ((this.Width - PSDStatus.Right) < WidthGap || (this.Width - lbAutoClose.Right) < WidthGap)
            {
                this.Width += WidthGap;
                CenterControls();
                if (this.Width >= 640)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// PSDStatus and lbAutoClose are not centred themselves; they share the left edge of the
        /// control below them. With a width of 210 and a 170px button, both sit at x=20.
        /// </summary>
        private void CenterControls()
        {
            this.lbEDSProduct.Left = (this.Width - lbEDSProduct.Width) / 2;
            PSDAction.Left = (this.Width - PSDAction.Width) / 2;
            PSDStatus.Left = PSDAction.Left;
            this.cboAutoClose.Left = (this.Width - cboAutoClose.Width) / 2;
            this.lbAutoClose.Left = this.cboAutoClose.Left;
        }
        #region Event Function
        /// <summary>
        /// Before the disk exists the button opens the companion window; afterwards it toggles the
        /// disk. The menu hides in all three cases.
        /// </summary>
        private void PSDAction_Click(object sender, EventArgs e)
        {
            if (SysEnv.IsFirstRun())
            {//Not inited
                PlatformInvoke.OpenETFWindow();
            }
            else if (!SysEnv.IsPSDFilePathExist())
            {
                PlatformInvoke.OpenETFWindow();
            }
            else
            {
                PSD.OpenClosePSDNoETFBack(this);
            }
            this.HideMenu();
        }
        /// <summary>
        /// While any managing application is running, the change is refused with a message and
        /// UpdataStatus puts back the stored selection. The flag keeps that reset from coming back
        /// in here.
        /// </summary>
        private void cboAutoClose_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboAutoCloseUpdata == false)
            {
                if (!ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.BothManage))
                {
                    PSD.SetAutoCloseTimeByIndex(cboAutoClose.SelectedIndex);
                }
                else
                {
                    PluginException.ShowErrMsg(this.Handle, PluginException.MsgMap.MANAGER_RUNNING, PluginException.ErrType.ApCheck);
                    UpdataStatus(PSD.Open, PSD.AutoCloseTime);
                }
            }
        }
        #endregion Event Function

        #region Wdiget Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private EDS.Windows.Forms.eDSLabel PSDStatus;
        private EDS.Windows.Forms.eDSButton PSDAction;
        private EDS.Windows.Forms.eDSLabel lbAutoClose;
        private EDS.Windows.Forms.eDSComboBox cboAutoClose;
        private EDS.Windows.Forms.eDSLabel lbEDSProduct;
        /// <summary>
        /// Only the designer's components container is disposed here; the controls are disposed by
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sizes and positions here assume 96 DPI. The constructor adds the extra height for higher
        /// DPI after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.PSDStatus = new EDS.Windows.Forms.eDSLabel();
            this.PSDAction = new EDS.Windows.Forms.eDSButton();
            this.lbAutoClose = new EDS.Windows.Forms.eDSLabel();
            this.cboAutoClose = new EDS.Windows.Forms.eDSComboBox();
            this.lbEDSProduct = new EDS.Windows.Forms.eDSLabel();
            this.SuspendLayout();
            // 
            // PSDStatus
            // 
            this.PSDStatus.AutoSize = true;
            this.PSDStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.PSDStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.PSDStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.PSDStatus.Location = new System.Drawing.Point(115, 38);
            this.PSDStatus.Name = "PSDStatus";
            this.PSDStatus.Size = new System.Drawing.Size(75, 15);
            this.PSDStatus.TabIndex = 0;
            this.PSDStatus.Text = "PSDStatus";
            this.PSDStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PSDStatus.UseMnemonic = false;
            // 
            // PSDAction
            // 
            this.PSDAction.AutoResizeWithText = true;
            this.PSDAction.AutoSize = true;
            this.PSDAction.BackColor = System.Drawing.Color.Transparent;
            this.PSDAction.ButtonIcon = null;
            this.PSDAction.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.PSDAction.DocksOnTranslucentParent = true;
            this.PSDAction.DoubleBuffered = true;
            this.PSDAction.EnabledTextColor = System.Drawing.Color.White;
            this.PSDAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.PSDAction.ForeColor = System.Drawing.Color.White;
            this.PSDAction.Location = new System.Drawing.Point(12, 62);
            this.PSDAction.MinimumSize = new System.Drawing.Size(170, 0);
            this.PSDAction.Name = "PSDAction";
            this.PSDAction.SetTransparency = true;
            this.PSDAction.Size = new System.Drawing.Size(170, 26);
            this.PSDAction.TabIndex = 1;
            this.PSDAction.Text = "PSDAction";
            this.PSDAction.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.PSDAction.UseVisualStyleBackColor = false;
            this.PSDAction.Click += new System.EventHandler(this.PSDAction_Click);
            // 
            // lbAutoClose
            // 
            this.lbAutoClose.AutoSize = true;
            this.lbAutoClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbAutoClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbAutoClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbAutoClose.Location = new System.Drawing.Point(16, 94);
            this.lbAutoClose.Name = "lbAutoClose";
            this.lbAutoClose.Size = new System.Drawing.Size(83, 15);
            this.lbAutoClose.TabIndex = 2;
            this.lbAutoClose.Tag = "eDSmanager";
            this.lbAutoClose.Text = "lbAutoClose";
            this.lbAutoClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAutoClose.UseMnemonic = false;
            // 
            // cboAutoClose
            // 
            this.cboAutoClose.AutoSize = true;
            this.cboAutoClose.BackColor = System.Drawing.Color.Transparent;
            this.cboAutoClose.DoubleBuffered = true;
            this.cboAutoClose.DroppedDown = false;
            this.cboAutoClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboAutoClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.cboAutoClose.ImageCount = 0;
            this.cboAutoClose.Location = new System.Drawing.Point(12, 118);
            this.cboAutoClose.MaxDropDownItems = ((uint)(8u));
            this.cboAutoClose.MinimumSize = new System.Drawing.Size(170, 0);
            this.cboAutoClose.MouseEntered = false;
            this.cboAutoClose.Name = "cboAutoClose";
            this.cboAutoClose.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(193)))), ((int)(((byte)(251)))));
            this.cboAutoClose.SelectedIndex = -1;
            this.cboAutoClose.Size = new System.Drawing.Size(170, 25);
            this.cboAutoClose.TabIndex = 3;
            this.cboAutoClose.SelectedIndexChanged += new System.EventHandler(this.cboAutoClose_SelectedIndexChanged);
            // 
            // lbEDSProduct
            // 
            this.lbEDSProduct.AutoSize = true;
            this.lbEDSProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbEDSProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbEDSProduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbEDSProduct.Location = new System.Drawing.Point(34, 8);
            this.lbEDSProduct.Name = "lbEDSProduct";
            this.lbEDSProduct.Size = new System.Drawing.Size(96, 15);
            this.lbEDSProduct.TabIndex = 4;
            this.lbEDSProduct.Tag = "COMMON";
            this.lbEDSProduct.Text = "lbEDSProduct";
            this.lbEDSProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEDSProduct.UseMnemonic = false;
            // 
            // eDSMenu
            // 
            this.AppName = "";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(240, 160);
            this.Controls.Add(this.lbEDSProduct);
            this.Controls.Add(this.cboAutoClose);
            this.Controls.Add(this.lbAutoClose);
            this.Controls.Add(this.PSDAction);
            this.Controls.Add(this.PSDStatus);
            this.Name = "eDSMenu";
            this.Text = "Widget";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Widget Windows Form Designer generated code
    }
}
