/*
 * Shows a panel for trying, buying or activating an option pack, with each button calling one
 * operation on the shared OptionPack instance and then re-running the owning page's Show_Event so
 * that page can refresh. On load it applies the INI-driven UI, then tries to replace the static
 * picFlash image with a Shockwave tutorial movie whose text variables are filled from INI values.
 * Any failure while building the movie falls back to the static image. The other lifecycle
 * overrides only forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection.Emit;
using System.IO;

using Framework.UIComponent;
using Framework.PluginInterface;
using EDS.Windows.Forms;
using AxShockwaveFlashObjects;

namespace Egis.eDataSecurity.Plugin
{
    public partial class OptionPackTrialPanel : BasePage
    {
        /// <summary>
        /// Singleton taken at construction; all three button handlers act through it.
        /// </summary>
        private OptionPack Op;
        /// <summary>
        /// Owning page whose Show_Event runs after every button action.
        /// </summary>
        private OptionPackPage OpPage;

        public OptionPackTrialPanel(OptionPackPage Matrix)
        {
            InitializeComponent();

            // InitializeComponent has already run, so the designer controls exist before any
            // handler can reach these fields.
            Op = OptionPack.Instance;
            OpPage = Matrix;
        }

        /// <summary>
        /// Order matters: UI text and layout first, then the movie-or-picture choice, then the base
        /// load; the method always returns true, even when the movie fails.
        /// </summary>
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);

            // EDSmanager : Adjust Btn Text and Position
            btnActivate.Left = this.eDSSeparation1.Right- btnActivate.Width;
            //
            // [EDSmanager]
            // To resolve issue: 
            // Because the Step 1, 2, 3 eDSLabel Font.Name is set to Arial in the Designer, 
            // we have to set the Font back to default.
            // This issue does not exist in VS2005.
            this.Font = new Font("Arial", 9,
                        FontStyle.Regular,
                        GraphicsUnit.Point, ((byte)(0)));

            // The static picture is the default; only the fully successful movie path hides it
            // again.
            picFlash.Visible = true;
            // When TPM encryption is detected and the series is not v30, this branch does nothing,
            // so the static picture stays visible.
            if (SysEnv.IsEncWithTPM() && ETFModel.GetSeries != IETFModel.Series.v30)
            {
                //  eIoT Hub 尚未推出 “Option Pack” 製作（在沒有 “Option Pack” 時，使用 Generic eTrust.Flash 不顯示 加值方案 內容）
                // eDSPowerProxy 且為 v30以下 才使用 直覺式說明 （eTrust + v40 => 已和原系統脫鉤）
            }
            else
            {
                // 標準模式 可使用 OptionPack 直覺式說明 
                AxShockwaveFlash flash = null;
                UserControl userControl = null;
                try
                {
                    string movie = CPlatformInvoke.GetBaseDir() + @"\tutorial\Op_Welcome.swf";
                    if (!File.Exists(movie))
                    {
                        // A missing movie file throws only to jump into the catch block's
                        // fallback; the exception type carries no meaning.
                        throw new NullReferenceException();
                    }

                    flash = new AxShockwaveFlash();
                    flash.Visible = true;
                    flash.Enabled = true;
                    flash.Location = new System.Drawing.Point(0, 0);
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionPackTrialPanel));
                    // Restores the ActiveX control's saved state from the panel's resources before
                    // it is hosted.
                    flash.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axShockwaveFlash1.OcxState")));

                    // DevSkin do not support Shockwave.
                    // So, must explicity specify system font to preserve the Chinese / Japanese Font... etc.
                    // *** Do not use DevSkin Font, it will cause unspecified error in fonts in reading the XML file.
                    userControl = new UserControl();
                    // The host control takes the picture's place, and its 12-point font reuses the
                    // title label's family and GDI charset.
                    userControl.Location = picFlash.Location;
                    userControl.Font = new Font(
                        lbActivationTitle.Font.FontFamily,
                        12,
                        FontStyle.Regular, 
                        GraphicsUnit.Point, 
                        lbActivationTitle.Font.GdiCharSet, 
                        lbActivationTitle.Font.GdiVerticalFont);
                    userControl.AutoScaleMode = AutoScaleMode.None;
                    userControl.Visible = true;
                    userControl.Enabled = true;
                    // The host joins the panel and the movie control joins the host before Movie
                    // and Play are used, so the ActiveX control has a parent window when they run.
                    this.Controls.Add(userControl);
                    userControl.Controls.Add(flash);
                    flash.Movie = movie;
                    flash.Play();
                    // Adjust Usercontrol size
                    flash.Size = new System.Drawing.Size(300, 180);
                    // Sized last, from the movie's final 300x180, which matches picFlash.
                    userControl.Size = flash.Size;      // at last

                    CReadINI ini = new CReadINI();
                    // Each movie variable gets the INI value from either the OptionPack or the
                    // Flash section.
                    flash.SetVariable("Monitor_IM.lbIMProduct", ini.iniReadVal("OptionPack", "lbIMProduct"));
                    flash.SetVariable("Monitor_SecIM.flbEISecureIM", ini.iniReadVal("Flash", "flbEISecureIM"));
                    flash.SetVariable("Monitor_WebMail.lbWebMailProduct", ini.iniReadVal("OptionPack", "lbWebMailProduct"));
                    flash.SetVariable("Monitor_SecWebMail.flbEISecureWebMail", ini.iniReadVal("Flash", "flbEISecureWebMail"));
                    flash.SetVariable("Monitor_DEM.lbDesktopMailProduct", ini.iniReadVal("OptionPack", "lbDesktopMailProduct"));
                    flash.SetVariable("Monitor_SecDEM.flbEISecureDesktopEmail", ini.iniReadVal("Flash", "flbEISecureDesktopEmail"));
                    flash.SetVariable("Monitor_DST.lbDesktopSearchProduct", ini.iniReadVal("OptionPack", "lbDesktopSearchProduct"));
                    flash.SetVariable("Monitor_SecDST.flbEISecureDST", ini.iniReadVal("Flash", "flbEISecureDST"));

                    // 沒有遇到 Exception, 則隱藏舊的 picFlash
                    picFlash.Visible = false;
                }
                catch
                {
                    // The movie control sits inside the host control, so removing the host from
                    // the panel also takes the movie with it.
                    if (flash != null)
                    {
                        flash.Visible = false;
                        if (this.Controls.Contains(flash))
                            this.Controls.Remove(flash);
                    }
                    if (userControl != null)
                    {
                        userControl.Visible = false;
                        if (this.Controls.Contains(userControl))
                            this.Controls.Remove(userControl);
                    }
                    // Any failure during setup leaves the static picture showing.
                    picFlash.Visible = true;
                }
            }

            base.Load_Event();
            return true;
        }

        /// <summary>
        /// Show, hide and close add nothing to the base behaviour and always report true.
        /// </summary>
        public override bool Show_Event()
        {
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

        private void lbtrynow_Click(object sender, EventArgs e)
        {
            // Starts the trial with this panel's window handle, then refreshes the owning page.
            Op.TrialStart(this.Handle);
            OpPage.Show_Event();
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            // Buys using the WIN_LIVE_MSG app value, then refreshes the owning page.
            Op.Buy(this.Handle, OptionPack.App.WIN_LIVE_MSG);
            OpPage.Show_Event();
        }
        private void Activate_Click(object sender, EventArgs e)
        {
            Op.Activate();
            OpPage.Show_Event();
        }
    }
}
