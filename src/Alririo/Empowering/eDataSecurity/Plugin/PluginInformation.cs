/*
 * Collects everything the launcher tile displays: drag cursor, images, version text, feature list
 * and tooltip. Field initializers run before the constructor body, so AppName, the images, the
 * default cursor and the default tooltip already hold values when the body starts. The body then
 * replaces the cursor from a file, adds the hover image, builds the version entry, registers
 * features and reads the secure disk's current tooltip through GetToolTip. An exception anywhere
 * in the body stops the remaining steps, leaving those fields at their initializer values and
 * Version null.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Framework.Interface;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// Represents all Properties of EDS plugin
    /// </summary>
    sealed class PluginInformation
    {
        /// <summary>
        /// Load Cursor from file
        /// </summary>
        /// <param name="str">Cursor file name</param>
        /// <returns>IntPtr of the cursor</returns>
        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadCursorFromFile(string str);
        /// <summary>
        /// Used twice: as Tooltip's initial value and as the text GetToolTip returns when any
        /// lookup throws.
        /// </summary>
        readonly private static string DefaultTooltip = "PersonalSecureDisk Disabled";

        /// <summary>
        /// Create an PluginInformation Instance
        /// </summary>
        public PluginInformation()
        {
            // The steps run in order inside one guard, so a failure part way keeps whatever the
            // earlier steps already assigned.
            try
            {
                // Load all properties
                string strCursorPath = eDataSecurity.GetInstalledDir() + "security.cur";
                IntPtr cursorPtr;

                // When the cursor file is missing, the tile keeps the stock hand cursor, the same
                // value the field initializer set.
                if (System.IO.File.Exists(strCursorPath))
                {
                    cursorPtr = LoadCursorFromFile(strCursorPath);
                    this.AppDNDCursor = cursorPtr != IntPtr.Zero ? new System.Windows.Forms.Cursor(cursorPtr) : System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    this.AppDNDCursor = System.Windows.Forms.Cursors.Hand;
                }

                this.AppHoverImage.Add
                (
                    Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.AppHoverImage
                );

                string productVersion = "";
                string VersionStr = "";

                StringCollection versionList = new StringCollection();
                // Fills productVersion by reference; if the setting leaves it empty, the split
                // below yields one empty element and the assembly version is used instead.
                eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PRODUCT_VERSION, ref productVersion);

                string[] sArrVer = productVersion.Split(new char[] { '.' });

                if (sArrVer.Length >= 3)
                {
                    VersionStr = string.Format("{0},{1}.{2}.{3}", this.AppName, sArrVer[0], sArrVer[1], sArrVer[2]);
                }
                else
                {
                    // Major, Minor and Build are the first three parts of the plugin assembly's
                    // version, matching the three-part format used above.
                    Version version = typeof(eDSPlugin).Assembly.GetName().Version;
                    VersionStr = string.Format("{0},{1}.{2}.{3}", this.AppName, version.Major, version.Minor, version.Build);
                }

                versionList.Add(VersionStr);
                // Version ends up holding exactly one entry, in the form name,major.minor.build.
                this.Version = versionList;

                this.AppFeatures.Add(AppFeature.OSD);
                this.AppFeatures.Add(AppFeature.About);
                this.AppFeatures.Add(AppFeature.Settings);

                // Runs last, after all other fields are set; because the field is volatile, a
                // later reassignment is seen by reads on other threads.
                this.Tooltip = GetToolTip();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Get current state of PSD and return corresponding tool tips
        /// </summary>
        /// <returns>PSD tooltip</returns>
        public string GetToolTip()
        {
            try
            {
                string retValue = "";

                // The checks go in priority order: first run, then a missing disk file path, then
                // the disk's open state; only the first matching case sets the label, and each
                // label is read from the eDSmanager section of the INI file.
                if (eDataSecurity.IsFirstRun())
                {
                    retValue = IniFile.get_INIValue("eDSmanager", "lbPSDNotInitiated");
                }
                else if (!eDataSecurity.IsPSDFilePathExist())
                {
                    retValue = IniFile.get_INIValue("eDSmanager", "lbNOPSD");
                }
                else
                {
                    // The disk singleton is reached only once first run is over and its file path
                    // exists.
                    PersonalSecureDisk PSD = PersonalSecureDisk.Instance;

                    if (PSD.Open)
                    {
                        retValue = IniFile.get_INIValue("eDSmanager", "lbEnablePSD");
                    }
                    else
                    {
                        retValue = IniFile.get_INIValue("eDSmanager", "lbDisablePSD");
                    }
                }


                return retValue;
            }
            catch
            {
                // Any exception from the state checks or the INI reads yields the fixed default
                // text instead of propagating.
                return DefaultTooltip;
            }
        }

        /// <summary>
        /// Logger for the framework
        /// </summary>
        private readonly LogAdapter log = new LogAdapter(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Drag and Drop cursor for EDS
        /// </summary>
        public readonly System.Windows.Forms.Cursor AppDNDCursor = System.Windows.Forms.Cursors.Hand;

        /// <summary>
        /// EDSPlugin ID
        /// </summary>
        public readonly int ID = eDSPlugin.ObserverEvent.PluginID;

        /// <summary>
        /// EDS application name
        /// </summary>
        public readonly string AppName = "Alririo eDataSecurity Management";

        /// <summary>
        /// EDS Icon
        /// </summary>
        public readonly System.Drawing.Image AppIcon = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.AppIcon;

        /// <summary>
        /// EDS Hover Text
        /// </summary>
        public readonly System.Drawing.Image AppHoverTextImage
            = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.AppHoverTextImage;

        /// <summary>
        /// EDS Hover Image
        /// </summary>
        public readonly AlphaImageList AppHoverImage = new AlphaImageList();

        /// <summary>
        /// EDS Form Image
        /// </summary>
        public readonly System.Drawing.Image AppFormImage
                                                = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.AppFormImage;

        /// <summary>
        /// EDS Form Text
        /// </summary>
        public readonly System.Drawing.Image AppFormTextImage
                                            = Alririo.Empowering.eDataSecurity.Plugin.Properties.Resources.AppFormTextImage;

        /// <summary>
        /// EDS tool tip
        /// </summary>
        public volatile string Tooltip = DefaultTooltip;

        /// <summary>
        /// All features that EDS has
        /// </summary>
        public readonly AppFeatureCollection AppFeatures = new AppFeatureCollection();

        /// <summary>
        /// EDS version string
        /// </summary>
        public readonly StringCollection Version;

        /// <summary>
        /// Ready is set to true if required components are ready
        /// </summary>
        public volatile bool Ready;
    }
}
