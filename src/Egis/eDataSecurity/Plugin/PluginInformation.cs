/*
 * Gathers the plugin's display data at construction: a drag cursor, images chosen by hardware
 * model series, a version string, feature flags and a tooltip that reflects the secure disk state.
 * The constructor fills these readonly fields in order inside one try block, so a failure part way
 * through leaves the later fields at their initializers. GetToolTip can be called again later to
 * refresh the volatile Tooltip.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

using EDS.Windows.Forms;
using Alririo.Empowering.Framework.Interface;

namespace Egis.eDataSecurity.Plugin
{
    internal sealed class PluginInformation
    {
        public PluginInformation()
        {
            // Any exception is swallowed; a failure while reading the version, for example, leaves
            // Version null, AppFeatures empty and Tooltip at its default.
            try
            {
                #region DNDCursor and AppFormTextImage
                //DNDCursor and AppFormText cannot be Null
                String curPath = SysEnv.GetBaseDir() + "security.cur";
                if (File.Exists(curPath))
                {
                    IntPtr curPtr = LoadCursorFromFile(curPath);
                    // LoadCursorFromFileW returns a zero handle when the file cannot be loaded, so
                    // Hand is used in that case as well and the cursor stays non-null.
                    AppDNDCursor = curPtr != IntPtr.Zero ? new System.Windows.Forms.Cursor(curPtr) : System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    AppDNDCursor = System.Windows.Forms.Cursors.Hand;
                }

                if (AlririoModel.CurrentSeries == AlririoModel.Series.TravelMate)
                {
                    AppFormTextImage = EDS.Windows.Forms.Properties.Resources.AppFormTextImage;
                }
                else
                {
                    AppFormTextImage = EDS.Windows.Forms.Properties.Resources.AppFormTextImage_Aspire;
                }
                #endregion DNDCursor and AppFormTextImage

                #region Load AppHoverImage
                // Only one hover image is added to the list.
                AppHoverImage.Add(EDS.Windows.Forms.Properties.Resources.AppHoverImage);
                #endregion Load HoverImage

                #region Load Version Information
                String productVersionStr = "";
                String versionStr = "";
                System.Collections.Specialized.StringCollection versions = new System.Collections.Specialized.StringCollection();

                SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PRODUCT_VERSION, ref productVersionStr);
                String[] verSplit = productVersionStr.Split('.');
                if (verSplit.Length >= 3)
                {
                    versionStr = string.Format("{0},{1}.{2}.{3}", AppName,
                                                              verSplit[0],
                                                              verSplit[1],
                                                              verSplit[2]);
                }
                else 
                {
                    Version verInfo = typeof(eDSPlugin).Assembly.GetName().Version;
                    versionStr = string.Format("{0},{1}.{2}.{3}", AppName,
                                                                  verInfo.Major,
                                                                  verInfo.Minor,
                                                                  verInfo.Build);
                }
                versions.Add(versionStr);
                // Version holds exactly one entry, built from the app name and three version
                // parts.
                Version = versions;
                #endregion Load Version Information

                #region Load AppFeatures
                AppFeatures.Add(AppFeature.WidgetSupported);
                AppFeatures.Add(AppFeature.ActivationSupported);
                AppFeatures.Add(AppFeature.QuickLaunchSupported);
                #endregion Load AppFeatures

                Tooltip = GetToolTip();
            }
            catch
            {
            }
        }

        private readonly LogAdapter log =
            new LogAdapter(MethodInfo.GetCurrentMethod().DeclaringType);

        #region DllImport Function
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadCursorFromFile(String str);
        #endregion DllImport Function

        /// <summary>
        /// Starts as Hand so that it is still set if the constructor throws before assigning it.
        /// </summary>
        public readonly System.Windows.Forms.Cursor AppDNDCursor
            = System.Windows.Forms.Cursors.Hand;

        public readonly Image AppIcon = EDS.Windows.Forms.Properties.Resources.AppIcon;
        public readonly Image AppHoverTextImage = EDS.Windows.Forms.Properties.Resources.AppHoverTextImage;
        public readonly Image AppFormImage = EDS.Windows.Forms.Properties.Resources.AppFormImage;

        public readonly Image AppFormTextImage;

        public readonly Alririo.Empowering.Windows.Forms.AlphaImageList AppHoverImage
            = new Alririo.Empowering.Windows.Forms.AlphaImageList();

        public readonly int ID = eDSMsg.PluginID;

        public readonly String AppName = "Contoso eDataSecurity Management";

        public readonly AppFeatureCollection AppFeatures
            = new AppFeatureCollection();

        public readonly System.Collections.Specialized.StringCollection Version;

        private static  readonly String DefaultTooltip = "PersonalSecureDisk Disabled";

        /// <summary>
        /// Volatile, so other threads read the latest text; it holds the default until the
        /// constructor's GetToolTip call succeeds.
        /// </summary>
        public volatile String Tooltip = DefaultTooltip;

        public volatile Boolean Ready = false;

        /// <summary>
        /// Picks a string from INI section eDSmanager by checking, in order, first run, a missing
        /// disk file path, and then whether the disk is open; any exception yields DefaultTooltip.
        /// </summary>
        public String GetToolTip()
        {
            try
            {
                String tooltip = "";

                if (SysEnv.IsFirstRun())
                {
                    tooltip =  IniFile.get_INIValue("eDSmanager", "lbPSDNotInitiated");
                }
                else if (!SysEnv.IsPSDFilePathExist())
                {
                    tooltip = IniFile.get_INIValue("eDSmanager", "lbNOPSD");
                }
                else
                {
                    PersonalSecureDisk psd = PersonalSecureDisk.Instance;
                    // Open and closed disk states map to the lbEnablePSD and lbDisablePSD keys.
                    if (psd.Open)
                    {
                        tooltip = IniFile.get_INIValue("eDSmanager", "lbEnablePSD"); //"Enable PSD"
                    }
                    else
                    {
                        tooltip = IniFile.get_INIValue("eDSmanager", "lbDisablePSD"); //"Disable PSD"
                    }
                }
                return tooltip;
            }
            catch
            {
                return DefaultTooltip;
            }
        }
    }
}
