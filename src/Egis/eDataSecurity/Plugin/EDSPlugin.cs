/*
 * Builds the plugin's main settings view and its version dialog. The static Create method runs a
 * chain of readiness checks. Each check can show an error and stop creation. Create also stores
 * the security-chip status in a static field that the private constructor and UpdateEnable read
 * later. The constructor adds one tab per page, keeping the page list, the image list and the tab
 * panel in the same order, then picks the start tab and hooks the owning form's closing event. Tab
 * switches, closing and forwarded messages reach the pages through Hide_Event, Show_Event,
 * Close_Event and Observer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Management;

using Microsoft.Win32;

namespace Egis.eDataSecurity.Plugin
{
  public class PageMatrix : EDS.Windows.Forms.eDSUserControl
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox Banner;
    private EDS.Windows.Forms.eDSTabPanel MainTab;
    /// <summary>
    /// Pages and PageImgs run parallel to MainTab.TabPages: index i in each list refers to the same
    /// tab, and the tab-change handler relies on that.
    /// </summary>
    private List<BasePage> Pages;
    private List<TabImageCollect> PageImgs;
    /// <summary>
    /// These are the chip status bit flags captured by CreateVerify. The field is static so the
    /// value carries into the private constructor, which Create calls only after the checks pass.
    /// </summary>
    private static SysEnv.TPMStatus TPMPage_TPMStatus;
    private Form Mgr;//reference to MnageMent

    //Tab page pre-selected index
    private int TabPagePrevIndex = -1;

    //Tab page body may create other window
    //Ex messagebox, filedialog and so on then will let tab page into twice
    //This state for that purpose
    private bool TabPageReInto;

    override protected void Dispose( bool disposing )
    {
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PageMatrix ) );
      this.Banner = new System.Windows.Forms.PictureBox();
      this.MainTab = new EDS.Windows.Forms.eDSTabPanel();
      ( (System.ComponentModel.ISupportInitialize)( this.Banner ) ).BeginInit();
      this.SuspendLayout();
      // 
      // Banner
      // 
      this.Banner.Image = ( (System.Drawing.Image)( resources.GetObject( "Banner.Image" ) ) );
      this.Banner.Location = new System.Drawing.Point( 0, 402 );
      this.Banner.Name = "Banner";
      this.Banner.Size = new System.Drawing.Size( 510, 75 );
      this.Banner.TabIndex = 0;
      this.Banner.TabStop = false;
      this.Banner.MouseLeave += new System.EventHandler( this.Banner_MouseLeave );
      this.Banner.Click += new System.EventHandler( this.Banner_Click );
      this.Banner.MouseEnter += new System.EventHandler( this.Banner_MouseEnter );
      // 
      // MainTab
      // 
      this.MainTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.MainTab.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.MainTab.Location = new System.Drawing.Point(-1, -1);
      this.MainTab.Name = "MainTab";
      this.MainTab.SelectedIndex = -1;
      this.MainTab.Size = new System.Drawing.Size(512, 405);
      this.MainTab.TabIndex = 1;
      this.MainTab.Text = "tabControl1";
      this.MainTab.WidthOfTab = 120;
      // 
      // PageMatrix
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add( this.Banner );
      this.Controls.Add( this.MainTab );
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
      this.Name = "PageMatrix";
      this.Size = new System.Drawing.Size( 510, 477 );
      ( (System.ComponentModel.ISupportInitialize)( this.Banner ) ).EndInit();
      this.ResumeLayout( false );

    }

    public static PageMatrix Create(Form Frm)
    {
      // Create returns null when any check fails, so callers must handle a null view.
      if( !CreateVerify() )
      {
        return null;
      }
      return new PageMatrix(Frm);
    }

    /// <summary>
    /// The checks run in a fixed order and the method returns false at the first failure, mostly
    /// after showing a message. Any exception also yields false. The enable flag is set last, so it
    /// is written only when every earlier check has passed.
    /// </summary>
    private static bool CreateVerify()
    {
      try
      {
        // Verify ap_settingbackup is running
        if( !ApFinder.IsLoaderRunning() )
        {
          PluginException.ShowErrMsg( System.IntPtr.Zero, PluginException.MsgMap.REBOOT_AND_REINATALL, PluginException.ErrType.LoaderCheck );
          return false;
        }

        // On a first run, setup is started and false is returned, so the view is not built during
        // that call.
        if( SysEnv.IsFirstRun() )
        {
          SysEnv.FirstSetup();
          return false;
        }

        if( !SysEnv.IsINIFileExists() )
        {
          PluginException.ShowINIError();
          return false;
        }

        // A true result here ends creation. The flags ask the check to show its own error and to
        // manage the registry.
        if( ApFinder.CheckEDSAllApRunning( System.IntPtr.Zero, ApFinder.CheckEnum.ShowErr | ApFinder.CheckEnum.ManageRegistry ) ) 
        {
          return false;
        }

        if( false == SysEnv.IsKeyStoreExist() )
        {
          PluginException.ShowErrMsg( System.IntPtr.Zero, PluginException.MsgMap.REBOOT_AND_REINATALL, PluginException.ErrType.KeyStoreNotExist );
          return false;
        }

        TPMPage_TPMStatus = SysEnv.GetTPMStatus();
        // This applies when the status is not the combination of installed, both initialization
        // bits set and enabled bit clear. In that case, if the chip is installed,
        // IsTPMInitialAndEnable must return true or creation stops.
        if( ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_INSTALLED ) == 0 ||
            ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_PLATFORM_INITIALIZED ) == 0 ||
            ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_USER_INITIALIZED ) == 0 ||
            ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_ENABLED ) != 0 )
        {
          //UIF is running, we don't have to check it
          if( ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_INSTALLED ) != 0 && !SysEnv.IsTPMInitialAndEnable() )
          {
            return false;
          }
        }

        if( !SysEnv.SetEnableFlag( true ) )
        {
          PluginException.ShowErrMsg( System.IntPtr.Zero, PluginException.MsgMap.REBOOT_AND_REINATALL, PluginException.ErrType.EnableFlag );
          return false;
        }

        return true;
      }
      catch{
        return false;
      }
    }


    private PageMatrix( Form _Mgr )
    {
      try{

        InitializeComponent();

        Pages = new List<BasePage>();
        PageImgs = new List<TabImageCollect>();

        // Whether the chip is present decides if the chip tab is added, and which widths and start
        // indexes are used below.
        bool TPMInstalled = (TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_INSTALLED) != 0x00;

        //===== Add tab pages ===== Start
        //Disk
        AddTab(IniFile.get_INIValue("eDSmanager", "lbSecureDisk"), new PSDPage(),
          new TabImageCollect(EDS.Windows.Forms.Properties.Resources.Aspire_PSD_N, EDS.Windows.Forms.Properties.Resources.Aspire_PSD_D, EDS.Windows.Forms.Properties.Resources.Aspire_PSD_P,
                              EDS.Windows.Forms.Properties.Resources.Travelmate_PSD_N, EDS.Windows.Forms.Properties.Resources.Travelmate_PSD_D, EDS.Windows.Forms.Properties.Resources.Travelmate_PSD_P),
          TPMInstalled ? 67 : 85 );

        //Setting
        AddTab(IniFile.get_INIValue("eDSmanager", "lbSecuritySettings"), new PasswordPage(),
          new TabImageCollect( EDS.Windows.Forms.Properties.Resources.Aspire_Password_N, EDS.Windows.Forms.Properties.Resources.Aspire_Password_D, EDS.Windows.Forms.Properties.Resources.Aspire_Password_P,
                               EDS.Windows.Forms.Properties.Resources.Travelmate_Password_N, EDS.Windows.Forms.Properties.Resources.Travelmate_Password_D, EDS.Windows.Forms.Properties.Resources.Travelmate_Password_P ),
          TPMInstalled ? 154 : 170);// Security Settings

        //TPM
        if( TPMInstalled )
        {
          // This tab is added only when the chip is present, which moves the later tabs up by one
          // index. The start-page switch below mirrors that shift.
          AddTab(IniFile.get_INIValue("TPM", "lbTPMSetting"), new TPMPage(),
              new TabImageCollect(EDS.Windows.Forms.Properties.Resources.Aspire_TPM_N, EDS.Windows.Forms.Properties.Resources.Aspire_TPM_D, EDS.Windows.Forms.Properties.Resources.Aspire_TPM_P,
                                  EDS.Windows.Forms.Properties.Resources.Travelmate_TPM_N, EDS.Windows.Forms.Properties.Resources.Travelmate_TPM_D, EDS.Windows.Forms.Properties.Resources.Travelmate_TPM_P ),
            67); //TPM Setting
        }

        //Advance
        AddTab(IniFile.get_INIValue("OptionPack", "lbOptionPack"), new OptionPackPage(),
          new TabImageCollect(EDS.Windows.Forms.Properties.Resources.Aspire_OptionPack_N, EDS.Windows.Forms.Properties.Resources.Aspire_OptionPack_D, EDS.Windows.Forms.Properties.Resources.Aspire_OptionPack_P,
                              EDS.Windows.Forms.Properties.Resources.Travelmate_OptionPack_N, EDS.Windows.Forms.Properties.Resources.Travelmate_OptionPack_D, EDS.Windows.Forms.Properties.Resources.Travelmate_OptionPack_P),
          TPMInstalled ? 105 : 123);// Optionpack

        //About
        AddTab(IniFile.get_INIValue("eDSmanager", "lbAbout"), new AboutPage(),
          new TabImageCollect(EDS.Windows.Forms.Properties.Resources.Aspire_About_N, EDS.Windows.Forms.Properties.Resources.Aspire_About_D, EDS.Windows.Forms.Properties.Resources.Aspire_About_P,
                              EDS.Windows.Forms.Properties.Resources.Travelmate_About_N, EDS.Windows.Forms.Properties.Resources.Travelmate_About_D, EDS.Windows.Forms.Properties.Resources.Travelmate_About_P),
          TPMInstalled ? 114 : 130);//About
        //===== Add tab pages ===== End

        //Set background
        if( TPMInstalled)
        {
          // With the chip present, the panel width comes from the tab count: five pages give 100 *
          // 5 + 16 = 516. The control and the stretched banner then take that width.
          MainTab.WidthOfTab = 100;//To calculate the Main UI Width.
          MainTab.Width = MainTab.WidthOfTab * Pages.Count + 16;
          Width = MainTab.Width;
          Banner.Width = Width;//Resize Banner width
          Banner.SizeMode = PictureBoxSizeMode.StretchImage;//Resize Banner width

          //Center tab
          foreach( BasePage Page in Pages )
          {
            Page.Left = (Width - Page.Width) / 2 - 5;//  base on leftmost tab
          }
        }
        else
        {
          // Without the chip, the 510-pixel width set in InitializeComponent is split with integer
          // division: 510 / 4 = 127 per tab.
          MainTab.WidthOfTab = Width / Pages.Count;
        }


        // The handler is subscribed before the start tab is selected, so the selection below runs
        // its activation path and calls Show_Event on that page.
        MainTab.TabPageChangedEvent += new Framework.UIComponent.TabPageChangedHandler(MainTab_TabPageChangedEvent);

        {
          // ResetStartPage is called right after reading, so the value applies to this opening
          // only. Indexes depend on the chip tab: 4 selects index 3 with the chip and 2 without,
          // and 3 falls back to the first tab without it.
          ushort EntrancePage = SysEnv.GetStartPage();
          SysEnv.ResetStartPage();
          switch( EntrancePage )
          {
            case 2:   // setting page
              MainTab.SelectedIndex = 1;//show setting tap
              break;
            case 3:   // TPM page
              MainTab.SelectedIndex = TPMInstalled ? 2 : 0;//show TPM tap or first tap
              break;
            case 4:   // OptionPack page
              MainTab.SelectedIndex = TPMInstalled ? 3 : 2;//show OptionPack tap
              break;
            case 5:   // about page
              MainTab.SelectedIndex = TPMInstalled ? 4 : 3;//show about tap
              break;
            default:
              MainTab.SelectedIndex = 0;//Show fist tap
              break;
          }
        }
        // Closing of the owning form is routed to PageMatrix_FormClosing so pages can veto it.
        Mgr = _Mgr;
        if ( Mgr != null)
        {
          Mgr.FormClosing += new FormClosingEventHandler( PageMatrix_FormClosing );
        }
        
        UpdateEnable();
      }
      catch
      {
      }
    }//PageMatrix()


    /// <summary>
    /// Wraps a page in a new tab showing the normal image, and records the page and its images at
    /// the same index as the tab. The page sits at -1,-1 and takes the panel's height.
    /// </summary>
    private void AddTab( string Title, BasePage Page, TabImageCollect TabImgCol, int TabWidth )
    {
      Framework.UIComponent.TabPage NewTabPage = new Framework.UIComponent.TabPage();
      NewTabPage.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );

      NewTabPage.TabName = Title;
      NewTabPage.TabImage = TabImgCol.GetNormal();
      Pages.Add( Page );
      PageImgs.Add( TabImgCol );

      NewTabPage.Controls.Add( Page );
      Page.Top = -1;
      Page.Left = -1;
      Page.Height = MainTab.Height;
      MainTab.Controls.Add( NewTabPage );

    }

    private void PageMatrix_Load( object sender, EventArgs e )
    {

    }

    private void PageMatrix_FormClosing( object sender, FormClosingEventArgs e )
    {
      try
      {
        // Every page gets Close_Event even after one refuses, and a single false cancels the
        // close.
        foreach( BasePage SomePage in Pages )
        {
          if ( !SomePage.Close_Event() )
          {
            e.Cancel = true;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Forwards the message to every page in tab order and always returns false, even when a page
    /// throws.
    /// </summary>
    public bool Observer( Message Msg )
    {
      try
      {
        foreach( BasePage SomePage in Pages )
        {
          SomePage.Observer( Msg );
        }
        return false;
      }
      catch
      {
        return false;
      }
    }

    private void UpdateEnable()
    {
      try
      {
        // Pages are disabled only when the chip is installed, both initialization bits are set and
        // the enabled bit is clear. Any other status enables them, and an exception disables them.
        if ( ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_INSTALLED ) != 0 &&
             ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_PLATFORM_INITIALIZED ) != 0 &&
             ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_USER_INITIALIZED ) != 0 &&
             ( TPMPage_TPMStatus & SysEnv.TPMStatus.HTTPM_ENABLED ) == 0 )
        {
          SetEnable( false );
        }
        else
        {
          SetEnable( true );
        }
      }
      catch
      {
        SetEnable( false );
      }
    }

    private void SetEnable( bool _Enable )
    {
      try
      {
        foreach( BasePage SomePage in Pages )
        {
          SomePage.Enabled = _Enable;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// A switch first reselects the previous tab and asks it to hide; a false result keeps the user
    /// on that tab. Otherwise the old tab gets its normal image, the new index is selected again,
    /// and the new page is shown with its pressed image. Each SelectedIndex assignment here sets
    /// TabPageReInto first, so the nested event call returns at once. Example: moving from 0 to 2
    /// reselects 0, hides page 0, reselects 2, then shows page 2.
    /// </summary>
    private void MainTab_TabPageChangedEvent( object sender, int index )
    {
      try
      {
        //If it is other windows action then ignore tabpage changed event
        if( TabPageReInto)
        {
          TabPageReInto = false;
          return;
        }

        //Do deactive case
        if( TabPagePrevIndex >= 0 )
        {
          TabPageReInto = true;
          //Let Main tab show first
          MainTab.SelectedIndex = TabPagePrevIndex;

          //Step to hide sread when change tab
          if ( !Pages[TabPagePrevIndex].Hide_Event() )
          {
            return;
          }

          //Restore image and selected index
          MainTab.TabPages[ TabPagePrevIndex ].TabImage = PageImgs[ TabPagePrevIndex ].GetNormal();
          TabPageReInto = true;
          MainTab.SelectedIndex = index;
        }

        //Do active case
        if( index >= 0 && index < Pages.Count )
        {
          TabPagePrevIndex = index;

          Pages[TabPagePrevIndex].Show_Event();
          MainTab.TabPages[TabPagePrevIndex].TabImage = PageImgs[TabPagePrevIndex].GetPress();
        }
      }
      catch
      {
        // If any exception was thrown during tabpage change, Close MainUI Window // #11.
        PlatformInvoke.CloseETFWindow();
      }
    }

    /// <summary>
    /// Closing the owning form raises FormClosing, so pages can still veto this close.
    /// </summary>
    public void Close_BaseMatrix()
    {
      try
      {
        if ( Mgr != null)
        {
          Mgr.Close();
        }
      }
      catch
      {
      }
    }

    private void Banner_MouseEnter( object sender, EventArgs e )
    {
      // Entering and leaving the banner swap between two images.
      Banner.Image = EDS.Windows.Forms.Properties.Resources.banner_1;
    }

    private void Banner_MouseLeave( object sender, EventArgs e )
    {
      Banner.Image = EDS.Windows.Forms.Properties.Resources.banner_2;
    }

    private void Banner_Click( object sender, EventArgs e )
    {
      // Shows the intro dialog modally, blocking this view until the dialog closes.
      using( OptionPackIntro Intro = new OptionPackIntro() )
        Intro.ShowDialog();
    }

  }//PageMatrix

  /// <summary>
  /// This is a modal version dialog. Its labels are filled from the INI file on load, and both the
  /// link label and the logo open the same address.
  /// </summary>
  public class AboutForm : EDS.Windows.Forms.eDSDialog
  {
    const string HiEgis_WebAddress = "http://www.vendor.example/support";

    private EDS.Windows.Forms.eDSButton lbOK;
    private EDS.Windows.Forms.eDSLabel lbLink;
    private EDS.Windows.Forms.eDSLabel lbAlririoCR;
    private EDS.Windows.Forms.eDSLabel lbTordeRioCR;
    private System.Windows.Forms.PictureBox picTordeRioLogo;
    private EDS.Windows.Forms.eDSListView lstVersion;
    private System.Windows.Forms.ColumnHeader lbSoftware;
    private System.Windows.Forms.ColumnHeader lbVersion;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    override protected void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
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
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Alririo eDataSecurity Management",
            "2.05.2012"}, -1);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
      this.lbOK = new EDS.Windows.Forms.eDSButton();
      this.lbLink = new EDS.Windows.Forms.eDSLabel();
      this.lbAlririoCR = new EDS.Windows.Forms.eDSLabel();
      this.lbTordeRioCR = new EDS.Windows.Forms.eDSLabel();
      this.picTordeRioLogo = new System.Windows.Forms.PictureBox();
      this.lstVersion = new EDS.Windows.Forms.eDSListView();
      this.lbSoftware = new System.Windows.Forms.ColumnHeader();
      this.lbVersion = new System.Windows.Forms.ColumnHeader();
      ((System.ComponentModel.ISupportInitialize)(this.picTordeRioLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // lbOK
      // 
      this.lbOK.AutoResizeWithText = true;
      this.lbOK.ButtonIcon = null;
      this.lbOK.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
      this.lbOK.EnabledTextColor = System.Drawing.Color.White;
      this.lbOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      this.lbOK.ForeColor = System.Drawing.Color.White;
      this.lbOK.Location = new System.Drawing.Point(312, 257);
      this.lbOK.Name = "lbOK";
      this.lbOK.SetTransparency = false;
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
      this.lbLink.BackColor = System.Drawing.Color.Transparent;
      this.lbLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lbLink.DrawLine = false;
      this.lbLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lbLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
      this.lbLink.Image = null;
      this.lbLink.ImageCount = 0;
      this.lbLink.Location = new System.Drawing.Point(27, 268);
      this.lbLink.Name = "lbLink";
      this.lbLink.Size = new System.Drawing.Size(279, 15);
      this.lbLink.TabIndex = 1;
      this.lbLink.Text = HiEgis_WebAddress;
      this.lbLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbLink.Click += new System.EventHandler(this.lbLink_Click);
      // 
      // lbAlririoCR
      // 
      this.lbAlririoCR.BackColor = System.Drawing.Color.Transparent;
      this.lbAlririoCR.DrawLine = false;
      this.lbAlririoCR.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lbAlririoCR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
      this.lbAlririoCR.Image = null;
      this.lbAlririoCR.ImageCount = 0;
      this.lbAlririoCR.Location = new System.Drawing.Point(26, 122);
      this.lbAlririoCR.Name = "lbAlririoCR";
      this.lbAlririoCR.Size = new System.Drawing.Size(408, 65);
      this.lbAlririoCR.TabIndex = 2;
      this.lbAlririoCR.Tag = "eDSmanager";
      this.lbAlririoCR.Text = "lbSN";
      this.lbAlririoCR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbTordeRioCR
      // 
      this.lbTordeRioCR.BackColor = System.Drawing.Color.Transparent;
      this.lbTordeRioCR.DrawLine = false;
      this.lbTordeRioCR.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lbTordeRioCR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
      this.lbTordeRioCR.Image = null;
      this.lbTordeRioCR.ImageCount = 0;
      this.lbTordeRioCR.Location = new System.Drawing.Point(186, 190);
      this.lbTordeRioCR.Name = "lbTordeRioCR";
      this.lbTordeRioCR.Size = new System.Drawing.Size(231, 64);
      this.lbTordeRioCR.TabIndex = 3;
      this.lbTordeRioCR.Tag = "eDSmanager";
      this.lbTordeRioCR.Text = "lbTordeRioCR";
      this.lbTordeRioCR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // picTordeRioLogo
      // 
      this.picTordeRioLogo.BackColor = System.Drawing.Color.Transparent;
      this.picTordeRioLogo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.picTordeRioLogo.Image = EDS.Windows.Forms.Properties.Resources.TordeRio_Logo;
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
      this.lstVersion.CustomBackgroundColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
      this.lstVersion.CustomBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
      this.lstVersion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.lstVersion.FullRowSelect = true;
      this.lstVersion.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lstVersion.IsCustomBackground = true;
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
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(446, 320);
      this.Controls.Add(this.lstVersion);
      this.Controls.Add(this.picTordeRioLogo);
      this.Controls.Add(this.lbTordeRioCR);
      this.Controls.Add(this.lbAlririoCR);
      this.Controls.Add(this.lbLink);
      this.Controls.Add(this.lbOK);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Alririo eDataSecurity Management";
      this.Load += new System.EventHandler(this.eDSAbout_Load);
      ((System.ComponentModel.ISupportInitialize)(this.picTordeRioLogo)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    public AboutForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Localizes the form, then sets the column headers from their Tag keys. It prepends the serial
    /// number and a credit line to the two labels, and puts the product version into the second
    /// cell of the designer's single row, which must exist with two cells.
    /// </summary>
    private void eDSAbout_Load( object sender, EventArgs e )
    {
      IniFile.LoadFormUI( this );

      lbSoftware.Text = IniFile.get_INIValue( "eDSmanager", lbSoftware.Tag.ToString() );
      lbVersion.Text = IniFile.get_INIValue( "eDSmanager", lbVersion.Tag.ToString() );
      lbAlririoCR.Text = "SN:" + SysEnv.GetBaseSN() + "\n\n" + lbAlririoCR.Text;
      lbTordeRioCR.Text = "Powered by TordeRio Inc.\n" + lbTordeRioCR.Text;
      string Version = "";
      SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PRODUCT_VERSION,
        ref Version);
      this.lstVersion.Items[0].SubItems[1].Text = Version;
    }

    private void lbLink_Click( object sender, EventArgs e )
    {
      OpenWebPage( HiEgis_WebAddress );
    }

    private void picTordeRioLogo_Click( object sender, EventArgs e )
    {
      OpenWebPage( HiEgis_WebAddress );
    }

    private void OpenWebPage( string HyperLink )
    {
      try
      {
        // Starting a web address opens it with the system's default handler, and any failure is
        // ignored.
        System.Diagnostics.Process.Start( HyperLink );
      }
      catch
      {
      }
    }

    private void lbOK_Click( object sender, EventArgs e )
    {
      Close();
    }

  }// About Page Class

  /// <summary>
  /// Reports the model series; the getter always returns v30.
  /// </summary>
  internal class ETFModel
  {
    public static IETFModel.Series GetSeries
    {
      get
      {
        return IETFModel.Series.v30;
      }
    }

  }// ETFModel
}

/*
 * Exposes the data-protection core to the launcher as a slide-out menu. Ready becomes true in one
 * of two ways: the core initializes while the loader is running, or an enable message later
 * arrives through the message filter. In the second case the container is also asked to rebuild
 * the menu.
 */
namespace Egis.eDataSecurity.Plugin
{
  using Framework.PluginInterface;
  using Framework.UIComponent;

  public class eDSPlugin : ISlideMenu
  {
    //
    //Plugin Infomation
    //
    public int ID
    {
      get{ return Plugin.ID;}
    }

    public bool Ready
    {
      get{ return SlideMenuReady;}
    }

    public UILayoutEnum Type
    {
      get{ return UILayoutEnum.SlideMenu;}
    }

    /// <summary>
    /// Update Priority Menu
    /// </summary>
    public event UpdateHandler OnUpdateMenu;

    /// <summary>
    /// The menu is created lazily from the core. The Disposed handler clears the field, so the next
    /// read builds a fresh menu, for example after CloseMenu.
    /// </summary>
    public BaseMenu Menu
    {
      get{
        if( SlideMenu == null)
        {
          SlideMenu = Plugin.GetWidget();
          if( SlideMenu != null)
          {
            SlideMenu.Disposed += (sender,e) => SlideMenu=null;
          }
        }
        return SlideMenu;
      }
    }

    public void CloseMenu()
    {
      if( SlideMenu != null)
      {
        SlideMenu.Dispose();
      }
    }

    public void HideMenu()
    {
      if( SlideMenu != null)
      {
        SlideMenu.HideMenu();
      }
    }

    public void ShowMenu(uint edge, System.Drawing.Point startPostion)
    {
      if( SlideMenu != null)
      {
        SlideMenu.Location = startPostion;
        SlideMenu.ShowMenu(edge, BaseMenu.InsideLayout.Left);
      }
    }

    private eDSCore Plugin;
    private BaseMenu SlideMenu;
    private bool SlideMenuReady;


    public eDSPlugin()
    {
      Plugin = new eDSCore();
      if( Plugin != null && Plugin.Init(null) )
      {
        SlideMenuReady = ApFinder.IsLoaderRunning();
      }

      //If eDS not include ap_settingbackup, Apply eDS message filter
      if( !SlideMenuReady && !SysEnv.IsGuest() )
      {
        // The filter is installed only when the plugin is not ready and the user is not a guest,
        // and it routes messages to PluginMsgProc.
        Application.AddMessageFilter(new eDSMsg( PluginMsgProc ) );
      }

    }//eDataSecurityPlugin

    private void PluginMsgProc(Message Msg)
    {
      if ( eDSMsg.EqualsMsg( Msg, eDSMsg.Enable_Plugin ))
      {
        // Once enabled, the plugin stays ready, and the container is told to refresh only its
        // menu.
        SlideMenuReady = true;
        if( OnUpdateMenu != null)
        {
          //Notify Plugin Container to update Menu.
          UpdateEventArgs args = new UpdateEventArgs(ID);
          args.UpdateObjects.Add(UpdateObject.Menu);
          OnUpdateMenu( this, args );
        }
      }
    }
  }//Class eDataSectityPlugin
}
