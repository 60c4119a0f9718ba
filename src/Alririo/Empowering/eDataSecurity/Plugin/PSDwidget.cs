/*
 * A draggable, always-on-top widget that shows whether a secure disk is visible and lets the user
 * choose its auto-lock period. The constructor checks environment flags and, when encryption uses
 * a TPM, the TPM status. It then either disables the controls or creates the PSDObserver and
 * PSDManager. Load and Activated re-run the same checks to refresh or disable the controls. A
 * drop-down choice is written back through the manager scaled by 60. Clicking the app icon without
 * dragging it posts a message to a window found by title.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
	using Alririo.Empowering.Windows.Forms;
	using eDSCS2C;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using SysEnv = Egis.eDataSecurity.Plugin.SysEnv;

	public class PSDwidget : BaseWidget
	{
		/// <summary>
		/// Position in lstAutoLockPeriod of the last accepted drop-down choice, or -1 when there is
		/// none or it was out of range.
		/// </summary>
		private int selectedIndex = -1;
		/// <summary>
		/// PSD and mng stay null when the constructor takes a disabled branch; Activated creates
		/// them on demand.
		/// </summary>
		private PSDObserver PSD = null;
		private PSDManager mng = null;
		private TransDropDownForm frm = null;
		private ItemInTransDropDownFormArray lstAutoLockPeriod = new ItemInTransDropDownFormArray();
		private IContainer components;
		private System.Windows.Forms.Label lbPSD;
		private System.Windows.Forms.Label lbDisplayCaption;
		private System.Windows.Forms.Label lbAutoClose;
		private Alririo.Empowering.Windows.Forms.PictureBox AppIcon;
		private System.Windows.Forms.PictureBox BGimage;
		private ImageRadio rbShow;
		private ImageRadio rbHide;
		private bool m_bComponentInitialized;
		private WidgetButton.WidgetButton btnAutoLockPeriod;
		/// <summary>
		/// Values compared with the stored auto-lock divided by 60. The drop-down lists "Never" in
		/// place of the leading 0, so list positions match array positions.
		/// </summary>
		private int[] iAvailableAutoLock = new int[] { 0, 1, 5, 10, 20, 30, 40, 50, 60 };
		private ItemInTransDropDownForm itemSelcted = null;
		/// <summary>
		/// Set only by the constructor's TPM branches and never cleared here; once true,
		/// update_UICtrl() and Activated return at once.
		/// </summary>
		private bool m_bDisableForm = false;
		private System.Windows.Forms.Timer tmrPSDCheck;
		private ImageRadio mgrdPSDStatus;
		private ImageRadio mgrbPSDStatusNone;
		/// <summary>
		/// Guards doDrag, noMove and previousLocation; every handler that touches them acquires and
		/// releases it.
		/// </summary>
		private Mutex dragMutex = new Mutex(false);
	
		/// <summary>
		/// doDrag is true from mouse down until cleanUpDrag; noMove stays true until the form
		/// actually moves, which lets the click handler tell a click from a drag.
		/// </summary>
		private bool doDrag = false; 
		private bool noMove = true;
		private Point previousLocation = Point.Empty;

		public event System.EventHandler SelectedIndexChanged;
 

		public PSDwidget()
		{
			this.m_bComponentInitialized = false;
			this.InitializeComponent();
			this.AutoScale = false;
		
			
			this.BackColor=Color.Cyan;
			
			this.lstOtherObject.Add(this.BGimage);

			this.lstOtherObject.Add(this.lbPSD);
			
			
			this.lstOtherObject.Add(this.lbDisplayCaption);

			this.lstOtherObject.Add(this.lbAutoClose);

			// The checks run in order, and any of the first four leaves the controls disabled with
			// PSD and mng still null.
			try {
				if(!SysEnv.IsPSDFilePathExist())
					this.update_UICtrl(false);
				else if(SysEnv.IsCCSPInProgress()) {
					this.update_UICtrl(false);
				}
				else if (SysEnv.IsCCPSDInProgress())
				{
					this.update_UICtrl(false);
				} 
				else if (SysEnv.IsFirstRun())
				{
					this.update_UICtrl(false);
				}
				else 
				{
					
					#region Manaul check TPM status
					// Status below 2 shows message 0, any status other than 3 disables silently,
					// and status 3 with IsTPMReady false shows message 2. Each exit sets the flag
					// and runs LanguageUpdate itself, because it returns before the shared tail.
					// m_bDisableForm is set after update_UICtrl(false), so that call only disables
					// the inputs and does not swap in the None radio.
					if (SysEnv.IsEncWithTPM())
					{
						Int32 TPMStatus = (Int32)SysEnv.GetTPMStatus();
						if (TPMStatus < 2)
						{
							ShowTPMmsgBox tpmDlg = new ShowTPMmsgBox();
							tpmDlg.ShowTPMnotInitializeMsg(0);
							//after close messageBox, return "None" button status.
							OnPaint();
							this.m_bComponentInitialized = true;
							this.LanguageUpdate();
							this.update_UICtrl(false);
							m_bDisableForm = true;
							return;
						}
						if (TPMStatus < 2)	//in case if CheckTPMStatus is fail but TPM is activing
						{
							TPMStatus = (Int32)SysEnv.GetTPMStatus();
						}
						if (TPMStatus != 3)
						{
							OnPaint();
							this.m_bComponentInitialized = true;
							this.LanguageUpdate();
							this.update_UICtrl(false);
							m_bDisableForm = true;
							return;
						}
						
						if (!SysEnv.IsTPMReady())
						{		
							ShowTPMmsgBox tpmDlg = new ShowTPMmsgBox();
							tpmDlg.ShowTPMnotInitializeMsg(2);
							//after close messageBox, return "None" button status.
							OnPaint();
							this.m_bComponentInitialized = true;
							this.LanguageUpdate();
							this.update_UICtrl(false);
							m_bDisableForm = true;
							return;
						}
						// The observer must exist before update_UICtrl(), which calls PSD.Refresh.
						PSD=new PSDObserver(PSDObserver.PSD_VDISK_TYPE.SOFTWARE);
				        
						this.update_UICtrl();
					}
					else
					{
						PSD=new PSDObserver(PSDObserver.PSD_VDISK_TYPE.SOFTWARE);
				        
						this.update_UICtrl();
					}
					#endregion

					// Created last, so if an earlier step throws, mng stays null and
					// PSDwidget_Load skips its refresh.
					mng=new PSDManager();

				}
			

	
			}
			catch(CCheckException excp)
			{
				Alririo.Empowering.Windows.Forms.MessageBox.Show(this, excp.ErrorMessage, excp.ErrorTitle, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);	
			}
			catch(Exception excp)
			{
				Alririo.Empowering.Windows.Forms.MessageBox.Show(this, excp.ToString(), Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);	
			}
			
			
		
			// The flag becomes true only after the initial refresh, so handlers fired during setup
			// return early; LanguageUpdate then replaces the designer texts.
			this.OnPaint();
			this.m_bComponentInitialized = true;
			this.LanguageUpdate();
			tmrPSDCheck.Enabled=false;
			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PSDwidget));
			this.BGimage = new System.Windows.Forms.PictureBox();
			this.AppIcon = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.lbPSD = new System.Windows.Forms.Label();
			this.lbDisplayCaption = new System.Windows.Forms.Label();
			this.lbAutoClose = new System.Windows.Forms.Label();
			this.rbShow = new Alririo.Empowering.Windows.Forms.ImageRadio();
			this.rbHide = new Alririo.Empowering.Windows.Forms.ImageRadio();
			this.btnAutoLockPeriod = new WidgetButton.WidgetButton();
			this.tmrPSDCheck = new System.Windows.Forms.Timer(this.components);
			this.mgrdPSDStatus = new Alririo.Empowering.Windows.Forms.ImageRadio();
			this.mgrbPSDStatusNone = new Alririo.Empowering.Windows.Forms.ImageRadio();
			this.SuspendLayout();
			// 
			// BGimage
			// 
			this.BGimage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BGimage.Image = (System.Drawing.Image)(resources.GetObject("BGimage.Image"));
			this.BGimage.Location = new System.Drawing.Point(0, 22);
			this.BGimage.Name = "BGimage";
			this.BGimage.Size = new System.Drawing.Size(284, 129);
			this.BGimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.BGimage.TabIndex = 7;
			this.BGimage.TabStop = false;
			// 
			// AppIcon
			// 
			this.AppIcon.BackColor = System.Drawing.Color.Transparent;
			this.AppIcon.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.AppIcon.Image = (System.Drawing.Image)(resources.GetObject("AppIcon.Image"));
			this.AppIcon.Location = new System.Drawing.Point(18, 0);
			this.AppIcon.Name = "AppIcon";
			this.AppIcon.Size = new System.Drawing.Size(64, 97);
			this.AppIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.AppIcon.TabIndex = 0;
			this.AppIcon.TabStop = false;
			this.AppIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AppIcon.Click += new EventHandler(AppIcon_Click);
			this.AppIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mouseDownOnAPIcon);
			this.AppIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMoveOnAPIcon);
			this.AppIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mouseUpOnAPIcon);
			// 
			// lbPSD
			// 
			this.lbPSD.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lbPSD.ForeColor = System.Drawing.Color.White;
			this.lbPSD.Location = new System.Drawing.Point(98, 31);
			this.lbPSD.Name = "lbPSD";
			this.lbPSD.Size = new System.Drawing.Size(142, 15);
			this.lbPSD.TabIndex = 8;
			this.lbPSD.Text = "Personal Secure Disk";
			// 
			// lbDisplayCaption
			// 
			this.lbDisplayCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lbDisplayCaption.ForeColor = System.Drawing.Color.White;
			this.lbDisplayCaption.Location = new System.Drawing.Point(98, 52);
			this.lbDisplayCaption.Name = "lbDisplayCaption";
			this.lbDisplayCaption.Size = new System.Drawing.Size(74, 17);
			this.lbDisplayCaption.TabIndex = 1;
			this.lbDisplayCaption.Text = "Display:";
			this.lbDisplayCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbAutoClose
			// 
			this.lbAutoClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.lbAutoClose.ForeColor = System.Drawing.Color.White;
			this.lbAutoClose.Location = new System.Drawing.Point(97, 92);
			this.lbAutoClose.Name = "lbAutoClose";
			this.lbAutoClose.Size = new System.Drawing.Size(124, 19);
			this.lbAutoClose.TabIndex = 2;
			this.lbAutoClose.Text = "Auto close:";
			this.lbAutoClose.AutoSize = true;
			// 
			// rbShow
			// 
			this.rbShow.AutoCheck = false;
			this.rbShow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.rbShow.CheckedDisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("rbShow.CheckedDisabledImage")));
			this.rbShow.CheckedHoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("rbShow.CheckedHoveredImage")));
			this.rbShow.CheckedNormalImage = ((System.Drawing.Bitmap)(resources.GetObject("rbShow.CheckedNormalImage")));
			this.rbShow.CheckedPressedImage = ((System.Drawing.Bitmap)(resources.GetObject("rbShow.CheckedPressedImage")));
			this.rbShow.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("rbShow.DisabledImage")));
			this.rbShow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbShow.ForeColor = System.Drawing.Color.White;
			this.rbShow.HoveredImage = null;
			this.rbShow.ImgTextDis = 0;
			this.rbShow.Location = new System.Drawing.Point(32, 128);
			this.rbShow.Name = "rbShow";
			this.rbShow.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("rbShow.NormalImage")));
			this.rbShow.PressedImage = null;
			this.rbShow.Size = new System.Drawing.Size(51, 17);
			this.rbShow.Strechable = false;
			this.rbShow.TabIndex = 4;
			this.rbShow.Text = "Show";
			this.rbShow.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbShow.TextVisiable = true;
			this.rbShow.Visible = false;
			this.rbShow.Click += new System.EventHandler(this.rbShow_Click);
			this.rbShow.MouseEnter += new System.EventHandler(this.rbShow_MouseEnter);
			// 
			// rbHide
			// 
			this.rbHide.AutoCheck = false;
			this.rbHide.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.rbHide.CheckedDisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("rbHide.CheckedDisabledImage")));
			this.rbHide.CheckedHoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("rbHide.CheckedHoveredImage")));
			this.rbHide.CheckedNormalImage = ((System.Drawing.Bitmap)(resources.GetObject("rbHide.CheckedNormalImage")));
			this.rbHide.CheckedPressedImage = ((System.Drawing.Bitmap)(resources.GetObject("rbHide.CheckedPressedImage")));
			this.rbHide.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("rbHide.DisabledImage")));
			this.rbHide.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.rbHide.ForeColor = System.Drawing.Color.White;
			this.rbHide.HoveredImage = null;
			this.rbHide.ImgTextDis = 0;
			this.rbHide.Location = new System.Drawing.Point(32, 112);
			this.rbHide.Name = "rbHide";
			this.rbHide.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("rbHide.NormalImage")));
			this.rbHide.PressedImage = null;
			this.rbHide.Size = new System.Drawing.Size(46, 17);
			this.rbHide.Strechable = false;
			this.rbHide.TabIndex = 5;
			this.rbHide.Text = "Hide";
			this.rbHide.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rbHide.TextVisiable = true;
			this.rbHide.Visible = false;
			this.rbHide.Click += new System.EventHandler(this.rbHide_Click);
			this.rbHide.MouseEnter += new System.EventHandler(this.rbHide_MouseEnter);
			// 
			// btnAutoLockPeriod
			// 
			this.btnAutoLockPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnAutoLockPeriod.ForeColor = System.Drawing.Color.White;
			this.btnAutoLockPeriod.Location = new System.Drawing.Point(96, 112);
			this.btnAutoLockPeriod.Name = "btnAutoLockPeriod";
			this.btnAutoLockPeriod.Size = new System.Drawing.Size(120, 24);
			this.btnAutoLockPeriod.TabIndex = 6;
			this.btnAutoLockPeriod.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnAutoLockPeriod.Click += new System.EventHandler(this.btnAutoLockPeriod_Click);
			// 
			// tmrPSDCheck
			// 
			this.tmrPSDCheck.Interval = 1000;
			this.tmrPSDCheck.Tick += new System.EventHandler(this.tmrPSDCheck_Tick);
			// 
			// mgrdPSDStatus
			// 
			this.mgrdPSDStatus.AutoCheck = false;
			this.mgrdPSDStatus.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.mgrdPSDStatus.CheckedDisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.CheckedDisabledImage")));
			this.mgrdPSDStatus.CheckedHoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.CheckedHoveredImage")));
			this.mgrdPSDStatus.CheckedNormalImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.CheckedNormalImage")));
			this.mgrdPSDStatus.CheckedPressedImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.CheckedPressedImage")));
			this.mgrdPSDStatus.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.DisabledImage")));
			this.mgrdPSDStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mgrdPSDStatus.ForeColor = System.Drawing.Color.White;
			this.mgrdPSDStatus.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.HoveredImage")));
			this.mgrdPSDStatus.ImgTextDis = 0;
			this.mgrdPSDStatus.Location = new System.Drawing.Point(98, 72);
			this.mgrdPSDStatus.Name = "mgrdPSDStatus";
			this.mgrdPSDStatus.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.NormalImage")));
			this.mgrdPSDStatus.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("mgrdPSDStatus.PressedImage")));
			this.mgrdPSDStatus.Size = new System.Drawing.Size(55, 20);
			this.mgrdPSDStatus.Strechable = false;
			this.mgrdPSDStatus.TabIndex = 7;
			this.mgrdPSDStatus.Text = "Close";
			this.mgrdPSDStatus.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mgrdPSDStatus.TextVisiable = true;
			// 
			// mgrbPSDStatusNone
			// 
			this.mgrbPSDStatusNone.AutoCheck = false;
			this.mgrbPSDStatusNone.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.mgrbPSDStatusNone.CheckedDisabledImage = null;
			this.mgrbPSDStatusNone.CheckedHoveredImage = null;
			this.mgrbPSDStatusNone.CheckedNormalImage = null;
			this.mgrbPSDStatusNone.CheckedPressedImage = null;
			this.mgrbPSDStatusNone.DisabledImage = null;
			this.mgrbPSDStatusNone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mgrbPSDStatusNone.ForeColor = System.Drawing.Color.White;
			this.mgrbPSDStatusNone.HoveredImage = null;
			this.mgrbPSDStatusNone.ImgTextDis = 0;
			this.mgrbPSDStatusNone.Location = new System.Drawing.Point(98, 72);
			this.mgrbPSDStatusNone.Name = "mgrbPSDStatusNone";
			this.mgrbPSDStatusNone.NormalImage = null;
			this.mgrbPSDStatusNone.PressedImage = null;
			this.mgrbPSDStatusNone.Size = new System.Drawing.Size(35, 15);
			this.mgrbPSDStatusNone.Strechable = false;
			this.mgrbPSDStatusNone.TabIndex = 8;
			this.mgrbPSDStatusNone.Text = "Close";
			this.mgrbPSDStatusNone.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mgrbPSDStatusNone.TextVisiable = true;
			this.mgrbPSDStatusNone.Visible = false;
			// 
			// PSDwidget
			// 
			this.buttonClose.Location = new System.Drawing.Point(254, 30);
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(296, 156);
			this.Controls.Add(this.mgrbPSDStatusNone);
			this.Controls.Add(this.mgrdPSDStatus);
			this.Controls.Add(this.btnAutoLockPeriod);
			this.Controls.Add(this.AppIcon);
			this.Controls.Add(this.rbHide);
			this.Controls.Add(this.rbShow);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "PSDwidget";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PSDwidget_Load);
			this.Activated += new System.EventHandler(this.PSDwidget_Activated);
			this.ResumeLayout(false);
		}
		#endregion
		#region eraseEvent
		private void radioButton2_GotFocus(object sender, System.EventArgs e)
		{
		}

		private void radioButton2_FontChanged(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
		    Application.Run(new PSDwidget());
		}

		#region Desktop setting widget for closing PSD message handle
		private const int WM_USER = 0x0400;	
		/// <summary>
		/// Message number posted by AppIcon_Click, with the plugin ID as wParam.
		/// </summary>
		private const int WM_ETFLAUNCH = 2307;	
		#endregion

        [DllImport("user32.dll")]			
        private static extern IntPtr FindWindow(string lpClassName,string lpWindowName);		
			
        [DllImport("user32.dll")]			
        private static extern int PostMessage(IntPtr hWnd,int msg,int wParam,int lParam);
		#region soplit auto lock 2 index
		/// <summary>
		/// Returns the array position matching the stored auto-lock after integer division by 60.
		/// For example, 1200 gives 20 and returns 4, 90 gives 1 and returns 1, and 150 gives 2,
		/// which is not listed, so it returns -1. PSD must not be null.
		/// </summary>
		private int get_CrntAutolock2SelIndex()
		{
			for(int i=0;i<iAvailableAutoLock.GetLength(0);i++)
			{
				if((int)(this.PSD.PSDDiskAutolock/60)== iAvailableAutoLock[i])
				{
					return i;
				}
			}
			return -1;
		}
		#endregion

		#region update UI ctrl

		/// <summary>
		/// Requires PSD to be non-null once past the guards. The status radio's check and text
		/// follow IsVisible. The button shows "Never" for a quotient of 0, otherwise the quotient;
		/// for example, 300 shows "5".
		/// </summary>
		private void update_UICtrl() 
		{	
			if(m_bDisableForm)
				return;
			if(SysEnv.IsFirstRun() || !SysEnv.IsPSDFilePathExist())
				return;
			IniFile iniFile = new IniFile();
			this.PSD.Refresh();
			// Update the display status
			if (this.PSD.IsVisible())
			{
				this.mgrdPSDStatus.Checked=true;
				this.mgrdPSDStatus.Text = iniFile.IniReadValue("eDSmanager", "lbStatusOpen");	
			}
			else
			{
				this.mgrdPSDStatus.Checked=false;
				this.mgrdPSDStatus.Text = iniFile.IniReadValue("eDSmanager", "lbStatusClose");	
			}
			uint autoLockMinutes = this.PSD.PSDDiskAutolock / 60;
			if(autoLockMinutes == 0)
			{
				btnAutoLockPeriod.Text = "Never";
				return;
			}
			this.btnAutoLockPeriod.Text = autoLockMinutes.ToString();
		}
		#endregion
		#region cmbxAutoLockPeriod_selectionChanged

		/// <summary>
		/// Like the two radio click handlers, this only checks the initialization flag and does
		/// nothing else.
		/// </summary>
		private void cmbxAutoLockPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!this.m_bComponentInitialized)
				return;
		}
		#endregion
		#region PSDwidgetPSDwidget_load

		/// <summary>
		/// The flag is cleared while refreshing so handlers triggered by the refresh return early;
		/// the refresh runs only when both objects exist.
		/// </summary>
		private void PSDwidget_Load(object sender, System.EventArgs e)
		{
			this.m_bComponentInitialized = false;
			if(this.PSD !=null && this.mng != null )
			{
				this.update_UICtrl();           				
			}
			this.m_bComponentInitialized = true;
		}
		#endregion
		#region rbShow events

		private void rbShow_Click(object sender, System.EventArgs e)
		{
			if(!this.m_bComponentInitialized)
				return;
		}

		/// <summary>
		/// Keeps the pair mutually exclusive by hand, since both radios have AutoCheck off.
		/// </summary>
		private void rbShow_Click(bool bChecked)
		{
			if(bChecked)
			{
				this.rbShow.Checked=true;
				this.rbHide.Checked=false;
			}
			else
			{
				this.rbShow.Checked=false;
				this.rbHide.Checked=true;
			}
		}
		#endregion
		#region rbHide events

		private void rbHide_Click(object sender, System.EventArgs e)
		{
			if(!this.m_bComponentInitialized)
				return;
		}
		#endregion

		#region LanguageUpdate
		/// <summary>
		/// Fixed labels are set explicitly because they are System.Windows.Forms.Label, whose type
		/// name is not in the list below. The loop walks controls in tab order from the form
		/// itself. For listed types it looks the control's name up in COMMON first and falls back
		/// to eDSmanager when that text is empty.
		/// </summary>
		private void LanguageUpdate()
		{
			IniFile ini=new IniFile();
			string ctrlName;
			System.Windows.Forms.Control ctrl=this;
			this.lbPSD.Text=ini.IniReadValue("eDSmanager", "lbPSD");
			this.lbDisplayCaption.Text=ini.IniReadValue("eDSmanager", "lvcStatus")+"：";
			
			this.lbAutoClose.Text=ini.IniReadValue("eDSmanager", "lbAutoClose");
			
			for(int i=0;i<=this.Controls.Count;i++)
			{
				ctrlName=ctrl.Name;
				if( ctrl.GetType().ToString()=="Alririo.Empowering.Windows.Forms.Button"||
					ctrl.GetType().ToString()=="Alririo.Empowering.Windows.Forms.Label"||
					ctrl.GetType().ToString()=="Alririo.Empowering.Windows.Forms.RadioButton"||
					ctrl.GetType().ToString()=="Alririo.Empowering.Windows.Forms.CheckBox"||
					ctrl.GetType().ToString()=="Alririo.Empowering.Windows.Forms.ImageRadio")
				{
					ctrl.Text=ini.IniReadValue("COMMON", ctrlName);
					if(ctrl.Text=="")
						ctrl.Text=ini.IniReadValue("eDSmanager", ctrlName);
				}
				ctrl=this.GetNextControl(ctrl, true);
			}
		}
		#endregion
		
		#region update UI ctrl ( function overload)
		/// <summary>
		/// Only toggles the three inputs' Enabled state; texts are filled by the other overload.
		/// When the form is disabled, the None radio replaces the status radio and shows
		/// COMMON/lbCloseBtn.
		/// </summary>
		private void update_UICtrl(bool bEnable)
		{
			this.rbShow.Enabled=bEnable;
			this.rbHide.Enabled=bEnable;
			this.btnAutoLockPeriod.Enabled=bEnable;
			if(this.m_bDisableForm)
			{
				IniFile ini=new IniFile();
				this.mgrdPSDStatus.Visible=false;
				this.mgrbPSDStatusNone.Visible=true;
				this.mgrbPSDStatusNone.Text=ini.IniReadValue("COMMON", "lbCloseBtn");
			}
		}
		#endregion
		#region activated event
		/// <summary>
		/// The enable flag is set only when this is not the first run, no other PSD manager
		/// instance runs, and neither in-progress operation is active. The branches below are then
		/// tried in order, and each returns after disabling the controls.
		/// </summary>
		private void PSDwidget_Activated(object sender, System.EventArgs e)
		{
		    if(!this.m_bComponentInitialized || this.m_bDisableForm)
				return;
			IniFile iniFile=new IniFile();
			if(!SysEnv.IsFirstRun() && 
				!SysCheck.CheckOtherAPsRunning(SysCheck.EDS_AP_ID.PSD_MANAGER)&&
				!SysEnv.IsCCSPInProgress() &&
				!SysEnv.IsCCPSDInProgress())
			{
				SysEnv.SetEnableFlag(true);
			}
			#region check if change su password is in processing 
			if(SysEnv.IsCCSPInProgress() && SysEnv.IsPSDFilePathExist())
			{
				this.btnAutoLockPeriod.Text="";
				this.mgrdPSDStatus.Text = iniFile.IniReadValue("eDSmanager", "lbStatusClose");				
				update_UICtrl(false);
				return;
			}
			else if(SysEnv.IsCCSPInProgress() && !SysEnv.IsPSDFilePathExist())
			{
				this.mgrdPSDStatus.Visible = false;
				this.btnAutoLockPeriod.Text="";
				this.mgrbPSDStatusNone.Visible = true;
				this.mgrbPSDStatusNone.Text = iniFile.IniReadValue("eDSmanager", "lbNOPSD");;				
				update_UICtrl(false);
				return;
			}
			#endregion
			#region check if cc psd is in processing
			// Refreshes first so the texts are current, then disables input. An in-progress
			// operation with no disk path falls through to the checks below.
			if(SysEnv.IsCCPSDInProgress() && SysEnv.IsPSDFilePathExist())
			{
				if(this.PSD == null)
					this.PSD=new PSDObserver(PSDObserver.PSD_VDISK_TYPE.SOFTWARE);
				update_UICtrl();
				update_UICtrl(false);
				return;
			}
			#endregion
			#region check if first run or psd path not exsits
			if(SysEnv.IsFirstRun())
			{
				this.update_UICtrl(false);
				this.mgrdPSDStatus.Visible=false;
				this.mgrbPSDStatusNone.Visible=true;
				this.mgrbPSDStatusNone.Text=iniFile.IniReadValue("eDSmanager", "lbPSDNotInitiated");
				return;
			}
			if(!SysEnv.IsPSDFilePathExist())
			{
				this.mgrdPSDStatus.Visible=false;
				this.mgrbPSDStatusNone.Visible=true;
				this.update_UICtrl(false);
				this.btnAutoLockPeriod.Text="";
				this.mgrbPSDStatusNone.Text=iniFile.IniReadValue("eDSmanager", "lbNOPSD");
				return;
			}
			#endregion
			#region
			// Normal case: create the missing objects, show the status radio, enable input and
			// refresh.
			if(this.PSD == null)
				this.PSD=new PSDObserver(PSDObserver.PSD_VDISK_TYPE.SOFTWARE);
			if(this.mng == null)
				this.mng= new PSDManager();             	
			this.mgrdPSDStatus.Visible=true;
			this.mgrbPSDStatusNone.Visible=false;
			this.update_UICtrl(true);
			this.update_UICtrl();
			#endregion

		}
		#endregion
		#region frm SelectedIndexChanges
		/// <summary>
		/// Returns without raising SelectedIndexChanged while uninitialized; otherwise the event is
		/// raised whatever the outcome, even when the sender is not a drop-down.
		/// </summary>
		private void frm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!this.m_bComponentInitialized)
				return;
			TransDropDownForm senderTransDropForm = sender as TransDropDownForm;
			if(senderTransDropForm != null)
			{
				if(senderTransDropForm.SelectedIndex <0 || senderTransDropForm.SelectedIndex >this.lstAutoLockPeriod.Count)
				{				
					itemSelcted = null;
					this.btnAutoLockPeriod.Text="";
					this.selectedIndex = -1;
				}
				else
				{
					this.selectedIndex = senderTransDropForm.SelectedIndex;
					ItemInTransDropDownForm selectedItem = this.lstAutoLockPeriod[this.selectedIndex] as ItemInTransDropDownForm;
					if(selectedItem == null)
					{
						itemSelcted = null;
						this.btnAutoLockPeriod.Text="";
						this.selectedIndex = -1;
					}
					else
					{
						this.itemSelcted = selectedItem;
						// "Never" stores 0; any other text is parsed and multiplied by 60, so "20"
						// stores 1200. A parse failure lands in the generic catch.
						this.btnAutoLockPeriod.Text = selectedItem.m_strItem.ToString();
						try
						{
							if(this.btnAutoLockPeriod.Text == "Never")
							{
								this.mng.SetAutoLock(0);
							}
							else
							{
								this.mng.SetAutoLock(Convert.ToUInt32(this.btnAutoLockPeriod.Text)*60);
							}
						}
						catch(CCheckException excp)
						{
							Alririo.Empowering.Windows.Forms.MessageBox.Show(this, excp.ErrorMessage , excp.ErrorTitle, 
								MessageBoxButtons.OK, MessageBoxIcon.Error);	
						}
						catch(Exception excp)
						{
							Alririo.Empowering.Windows.Forms.MessageBox.Show(this, excp.ToString(), Application.ProductName , 
								MessageBoxButtons.OK, MessageBoxIcon.Error);	
						}
					}
				}
			}
			
			if(this.SelectedIndexChanged != null)
			{
				this.SelectedIndexChanged(this,new System.EventArgs());
			}
		}
		#endregion
		#region autolock period click event
		/// <summary>
		/// Rebuilds the list on every click, with "Never" followed by the remaining array values as
		/// text, so positions line up with iAvailableAutoLock. A new drop-down form is opened each
		/// time.
		/// </summary>
		private void btnAutoLockPeriod_Click(object sender, System.EventArgs e)
		{
			frm = new TransDropDownForm();
            
			this.lstAutoLockPeriod.Clear();
			ItemInTransDropDownForm itemNever = new ItemInTransDropDownForm("Never");
			this.lstAutoLockPeriod.Add(itemNever);
			for(int i=1 ;i<this.iAvailableAutoLock.GetLength(0);i++)
			{
				ItemInTransDropDownForm newItem=new ItemInTransDropDownForm(this.iAvailableAutoLock[i].ToString());
                lstAutoLockPeriod.Add(newItem);
			}
			// Placed 2 pixels below the button in screen coordinates, matching the button's width.
			Point dropDownLocation = new Point(this.btnAutoLockPeriod.Left, this.btnAutoLockPeriod.Bottom + 2);
			dropDownLocation = this.PointToScreen(dropDownLocation);
			frm.Show(this, lstAutoLockPeriod, dropDownLocation, this.btnAutoLockPeriod.Width, 1);
			frm.Activate();
			frm.SelectedIndexChanged += new EventHandler(this.frm_SelectedIndexChanged);
			
		}
		#endregion

		#region tmrPSDCheck
		private void tmrPSDCheck_Tick(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Mouse enter event
		private void rbShow_MouseEnter(object sender, System.EventArgs e)
		{
			
		}

		private void rbHide_MouseEnter(object sender, System.EventArgs e)
		{
			
		}
		#endregion

		#region AppIcon_Click
		/// <summary>
		/// When no movement happened, this is a click: the mutex is released before the window
		/// lookup and post. Nothing is posted if no window has that title. Both paths reset the
		/// drag state through cleanUpDrag, which takes the mutex again.
		/// </summary>
		public void AppIcon_Click(object sender, System.EventArgs e)
		{
		    dragMutex.WaitOne();//control mutex ,if one thread work ,other thread waite
			if(this.noMove)//no drag
			{
				dragMutex.ReleaseMutex();//give up mutex
				IntPtr hWnd = FindWindow(null, "Alririo Empowering Technology");
				if(hWnd != IntPtr.Zero)
				{
					PostMessage(hWnd, WM_ETFLAUNCH, eDSPlugin.ObserverEvent.PluginID, 0);
				}
				this.cleanUpDrag();
			}
			else
			{
			   dragMutex.ReleaseMutex();
				 cleanUpDrag();
			}
		}
		#endregion AppIcon_Click

		#region mouseDownOnAPIcon
		public void mouseDownOnAPIcon(object sender,MouseEventArgs e)
		{
			dragMutex.WaitOne();
			this.doDrag = true;
			// The event point is relative to the icon but converted with the form; only
			// differences between successive points are used, so the constant offset cancels.
			previousLocation = this.PointToScreen(new Point(e.X, e.Y)) ;
			dragMutex.ReleaseMutex();
		}
		#endregion mouseDownOnAPIcon

		#region mouseMoveOnAPIcon
		public void mouseMoveOnAPIcon(object sender,MouseEventArgs e)
		{
			dragMutex.WaitOne();
			if(this.doDrag)
			{
				Point newLocation = this.PointToScreen(new Point(e.X, e.Y));
				// An unchanged position returns without setting noMove, so a press without real
				// movement still counts as a click.
				if(newLocation.X == previousLocation.X && newLocation.Y == previousLocation.Y)
				{
					dragMutex.ReleaseMutex();
					return;
				}
				// Shifts the form by the pointer delta. For example, moving from (100,100) to
				// (105,98) moves the form by (+5,-2).
				this.Location =new Point(this.Location.X + newLocation.X - previousLocation.X,
					this.Location.Y + newLocation.Y-previousLocation.Y);
				this.previousLocation = newLocation;
				this.noMove = false;
				this.AppIcon.Cursor = System.Windows.Forms.Cursors.Default;
			}
			dragMutex.ReleaseMutex();
		}
		#endregion mouseMoveOnAPIcon

		#region cleanUpDrag
		/// <summary>
		/// Restores the idle drag state and the hand cursor that signals the icon is clickable.
		/// </summary>
		private void cleanUpDrag()
		{
			dragMutex.WaitOne();
			this.doDrag = false;
			this.noMove = true;
			previousLocation = Point.Empty;
			this.AppIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			dragMutex.ReleaseMutex();
		}
		#endregion cleanUpDrag
		/// <summary>
		/// WinForms raises Click before MouseUp for the same release, so AppIcon_Click still sees
		/// the drag's noMove value before this reset.
		/// </summary>
		private void mouseUpOnAPIcon(object sender,MouseEventArgs e)
		{
			this.cleanUpDrag();
		}
	}
}
