/*
 * Keeps one shared in-memory view of a personal secure disk's settings (drive letter, capacity,
 * used space, status, auto-close timeout) and turns create, change and delete requests into a
 * config file for a separate loader. The fields are filled from settings by Refresh, or by Reload,
 * which can first ask the native library to rewrite those settings into the registry. The create,
 * change and delete methods validate sizes against free space, write the INI through
 * CreatePSDConfig, and only then post a notification to the loader. A registry monitor on a fixed
 * HKLM key lets callers subscribe to change events through StartMonitor and StopMonitor.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    using Alririo.Empowering.eDataSecurity.Plugin.TordeRio;
    
    internal sealed class PersonalSecureDisk
    {
        #region ETF API
        /// <summary>
        /// Native call that rewrites the disk information into the registry; Reload treats any
        /// non-zero return as failure and stops before reading settings.
        /// </summary>
        [DllImport("ADMIN_CLASS_LIB.dll", EntryPoint = "RefreshAllPSDInfoToRegistry", CharSet = CharSet.Unicode)]
        private static extern int refreshAllPSDInfoToRegistry();

        /// <summary>
        /// Native setter for the auto-close timeout in minutes; the AutoCloseTime setter treats a
        /// return of 0 as success.
        /// </summary>
        [DllImport("ADMIN_CLASS_LIB.dll", EntryPoint = "SetPSDTimeOutMins", CharSet = CharSet.Unicode)]
        private static extern int setTimeOutMins(int timeoutMinutes);
        #endregion
        
        #region Members
        /// <summary>
        /// Subkey under HKEY_LOCAL_MACHINE that the registry monitor watches.
        /// </summary>
        readonly string MonitorRegistryPath = @"Software\Alririo\eDataSecurity\ETFNotify";
        /// <summary>
        /// Created once in the constructor and shared by StartMonitor, StopMonitor and
        /// IsMonitoring.
        /// </summary>
        volatile RegistryMonitor _Monitor;

        /// <summary>
        /// Parallel to AutoCloseValue: entry i of this array is the label for entry i of that one,
        /// so both must keep the same length and order.
        /// </summary>
        readonly string[] AutoCloseText = { "Never ", "1", "5", "10", "20", "30", "40", "50", "60" };
        readonly int[] AutoCloseValue = { 0, 1, 5, 10, 20, 30, 40, 50, 60 };

        /// <summary>
        /// Capacity bounds in MB, the same unit ChangePSD gets by dividing free bytes by 1024
        /// twice.
        /// </summary>
        readonly uint MIN_PSD_CAPACITY = 55;
        readonly uint MAX_PSD_CAPACITY = 4000;
        /// <summary>
        /// MB held back from the drive's free space: with 500 MB free, a requested capacity must be
        /// below 490.
        /// </summary>
        readonly uint DEFAULT_PSD_TABLE_SIZE = 10;

        /// <summary>
        /// File names that GetVMDFPath appends under the drive root, one for the live disk and one
        /// for the temporary copy used while changing it.
        /// </summary>
        readonly string PSD_FILE_NAME = "eDS_PSD_drive.vmdf";
        readonly string TEMP_PSD_FILE_NAME = "eDS_PSD_drive_temp.vmdf";


        // PSD
        string _DiskLetter = "";
        /// <summary>
        /// Drive root holding the disk file, such as "D:\"; empty when no disk file path is known,
        /// which makes Ready false.
        /// </summary>
        string _VMDFLetter = "";
        /// <summary>
        /// Status code read from the cached status setting; Open treats only codes 6 and 2 as open.
        /// </summary>
        int _Status = 0;
        int _AutoCloseTime = 0;
        /// <summary>
        /// Capacity and used space in MB, as read from settings.
        /// </summary>
        int _TotalSize = 0;
        int _UsedSize = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// With the TPM ready, Reload may first have the native library rewrite the registry before
        /// reading it; otherwise the settings are only read as they stand. Either way, failure
        /// leaves the fields at their defaults and is not reported.
        /// </summary>
        private PersonalSecureDisk()
        {

            if (eDataSecurity.IsTPMReady())
            {
                this.Reload();
            }
            else
            {
                Refresh();
            }

            if (_Monitor == null)
            {
                _Monitor = new RegistryMonitor(RegistryHive.LocalMachine, MonitorRegistryPath);
            }
        }
        #endregion

        #region Class to generate singleton

        /// <summary>
        /// Generate singleton
        /// </summary>
        /// <return>The only one <c>PersonalSecureDisk</c> instance.</return>
        public static PersonalSecureDisk Instance
        {
            // The first read runs the private constructor, so every caller shares the fields and
            // the registry monitor.
            get 
            {
                return Nested.instance;
            }
        }


        /// <summary>
        /// Nested class, to create singleton.
        /// </summary>
        private class Nested
        {
            // Explicit static constructor to tell C# 
            // not to mark type as beforefieldinit
            static Nested()
            {
            }

            /// <summary>
            /// Built on first access to Nested; the explicit static constructor stops the runtime
            /// from creating it any earlier.
            /// </summary>
            internal readonly static PersonalSecureDisk instance = new PersonalSecureDisk();
        }
        #endregion

        #region Property

        public string DiskLetter
        {
            get
            {
                return _DiskLetter;
            }
        }

        public string VMDFLetter
        {
            get
            {
                return _VMDFLetter;
            }
        }

        /// <summary>
        /// True once Refresh has found a disk file path and kept its three-character root.
        /// </summary>
        public bool Ready
        {
            get 
            {
                if (_VMDFLetter.Length <= 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// True only for status codes 6 and 2; every other value, including the default 0, means
        /// closed.
        /// </summary>
        public bool Open
        {
            get
            {
                if (_Status == 6 ||
                    _Status == 2)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Never smaller than UsedSize: with 120 MB used and 100 MB total it reports 120, so
        /// UsedPercentage then comes out as exactly 100.
        /// </summary>
        public int TotalSize
        {
            get
            {
                if (UsedSize > _TotalSize)
                    return UsedSize;

                return _TotalSize;
            }
        }

        public int UsedSize
        {
            get
            {
                return _UsedSize;
            }
        }

        public double UsedPercentage
        {
            get
            {
                try
                {
                    // Rounded up: 101 MB used of 1000 MB gives 10.1, reported as 11. With
                    // TotalSize 0 the double division yields NaN or infinity instead of throwing;
                    // the first clamp brings both to 100.
                    double Percentage = Math.Ceiling(((double)UsedSize / TotalSize) * 100);
                    if (Percentage > 100 || double.IsNaN(Percentage)) Percentage = 100;
                    if (Percentage < 0) Percentage = 0;
                    return Percentage;
                }
                catch
                {
                    return 100;
                }

            }
        }

        /// <summary>
        /// Used 101 MB of 1000 MB formats as "101 MB  (11%)", with two spaces before the
        /// parenthesis.
        /// </summary>
        public string UsedSizePercentageFormat
        {
            get
            {
                return UsedSize.ToString() + " MB  (" + UsedPercentage.ToString() + "%)";
            }
        }

        public int AutoCloseTime
        {
            get
            {
                return _AutoCloseTime;
            }
            set
            {
                try
                {
                    // The field changes only if the native call succeeds.
                    if (setTimeOutMins(value) == 0)
                        _AutoCloseTime = value;
                }
                catch { }
            }
        }

        public string[] AutoCloseTimeList
        {
            get
            {
                return AutoCloseText;
            }
        }
        #endregion

        #region AutoClose methods

        /// <summary>
        /// Returns the position of the current timeout in the choice lists; a value not in the
        /// list, such as 15, gives 0, the "Never " entry.
        /// </summary>
        public int GetAutoCloseTimeIndex()
        {
            for (int i = 0; i < AutoCloseValue.Length; i++)
            {
                if (AutoCloseValue[i] == AutoCloseTime)
                    return i;
            }
            return 0;
        }


        /// <summary>
        /// The range check keeps Index inside both parallel arrays; the setter is skipped when the
        /// value would not change.
        /// </summary>
        public bool SetAutoCloseTimeByIndex(int Index)
        {
            if ((Index >= 0) && (Index < AutoCloseValue.Length))
            {
                if (AutoCloseTime != AutoCloseValue[Index])
                {
                    AutoCloseTime = AutoCloseValue[Index];
                }
                // Reports success for any valid index, even if the native call behind the setter
                // declined the value and left the field unchanged.
                return true;
            }
            return false;
        }

        public int GetAutoCloseTimeByIndex(int Index)
        {
            if ((Index >= 0) && (Index < AutoCloseValue.Length))
            {
                return AutoCloseValue[Index];
            }

            return 0;
        }

        /// <summary>
        /// Looks the timeout up in the value list and returns the label at the same position, or an
        /// empty string when it is not found.
        /// </summary>
        public string GetAutoCloseTimeTextByTimeout(int Timeout)
        {
            for (int i = 0; i < AutoCloseValue.Length; i++)
            {
                if (AutoCloseValue[i] == Timeout)
                    return AutoCloseTimeList[i];
            }
            return "";
        }

        #endregion

        #region Utility methods
        /// <summary>
        /// Check capacity range
        /// </summary>
        /// <param name="NewSize"></param>
        /// <returns>true/false</returns>
        public bool CheckSizeRange(int NewSize)
        {
            // The uint bounds widen the comparison to long, so a negative size falls below 55 and
            // is rejected; 55 and 4000 themselves pass.
            if ((NewSize < MIN_PSD_CAPACITY) || (NewSize > MAX_PSD_CAPACITY))
                return false;

            return true;
        }

        /// <summary>
        /// Retrieves the VMDF path
        /// </summary>
        /// <param name="Letter">File Drive</param>
        /// <param name="IsTempPSD">Is Temp PSD ?</param>
        /// <returns>string</returns>
        public string GetVMDFPath(string Letter, bool IsTempPSD)
        {
            try
            {
                string FileName = string.Empty;
                if (IsTempPSD)
                {
                    FileName = TEMP_PSD_FILE_NAME;
                }
                else
                {
                    FileName = PSD_FILE_NAME;
                }

                // Letter is expected to carry its trailing colon and backslash, e.g. "D:\" gives
                // "D:\TordeRioDrive\eDS_PSD_drive.vmdf".
                return Letter + @"TordeRioDrive\" + FileName;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Refresh the new value from registry
        /// </summary>
        /// <returns>bool</returns>
        public bool Refresh()
        {
            // Each setting overwrites its field only when it is non-empty, so a missing setting
            // keeps the earlier value. A non-numeric value makes Convert.ToInt32 throw, which
            // skips every later setting and returns false while the fields read so far stay
            // updated.
            try
            {
                string szTemp = "";
                eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PSD_TIMEOUT, ref szTemp);
                if (szTemp.Length > 0)
                {
                    this._AutoCloseTime = Convert.ToInt32(szTemp);
                }

                szTemp = "";
                eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PSD_LETTER, ref szTemp);
                if (szTemp.Length > 0)
                {                   
                    // The stored letter has no colon, so "E" becomes "E:\".
                    this._DiskLetter = szTemp + @":\";
                }

                szTemp = "";
                eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PSD_CAPACITY, ref szTemp);
                if (szTemp.Length != 0)
                {
                    this._TotalSize = Convert.ToInt32(szTemp);
                }

                szTemp = "";
                eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PSD_USED_SPACE, ref szTemp);
                if (szTemp.Length != 0)
                {
                    this._UsedSize = Convert.ToInt32(szTemp);
                }

                szTemp = "";
                eDataSecurity.GetSetting(eDataSecurity.HT_ITEM_NAME.HT_PSD_STATUS_CACHE, ref szTemp);
                if (szTemp.Length != 0)
                {
                    this._Status = Convert.ToInt32(szTemp);
                }

                string VMDFPath = eDataSecurity.GetPSDFilePath();
                if (VMDFPath.Length > 0)
                {
                    // Keeps the root, e.g. "D:\" from "D:\TordeRioDrive\...", in the same form
                    // GetVMDFPath expects.
                    _VMDFLetter = VMDFPath.Substring(0, 3);
                }
                else
                {
                    // Clearing the root here makes Ready false when no disk file exists.
                    _VMDFLetter = "";
                }

                return true;
            }
            catch
            {
                return false;
            }            
        }

        /// <summary>
        /// Reload the information from file and registry by ACCore
        /// </summary>
        /// <returns>bool</returns>
        public bool Reload()
        {
            try
            {
                // The native refresh is skipped on first run and whenever the ManageRegistry check
                // reports true; the settings are then read as they are.
                if ((!eDataSecurity.IsFirstRun())
                     && (!ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.ManageRegistry)))
                {
                    if (refreshAllPSDInfoToRegistry() != 0)
                    {
                        return false;
                    }
                }

                if (!Refresh())
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Owner parents the warning box. Capacity must be within 55 to 4000 MB and below the new
        /// drive's free MB minus 10. Returns true once the config file is written and the loader
        /// notified.
        /// </summary>
        public bool ChangePSD(IWin32Window Owner, string _ShowStatus,
                                string _NewAutoCloseTime, int _NewCapacity,
                                string _NewDiskLetter)
        {
            try
            {
                DriveInfo MyDrive = null;
                try
                {
                    // A letter DriveInfo cannot accept shows the same free-space warning as a size
                    // that does not fit.
                    MyDrive = new DriveInfo(_NewDiskLetter);
                }
                catch 
                { 
                    Alririo.Empowering.Windows.Forms.MessageBox.Show(Owner, IniFile.get_INIValue("eDSmanager", "lbFreeSpaceNotEnough"), IniFile.get_INIValue("COMMON", "lbError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false; 
                }

                if ((_NewCapacity >= MIN_PSD_CAPACITY)
                    && (_NewCapacity <= MAX_PSD_CAPACITY)
                    && (_NewCapacity < (MyDrive.AvailableFreeSpace / 1024 / 1024) - DEFAULT_PSD_TABLE_SIZE))
                {
                    #region // Save / Call eDScsp
                    string Action = "";

                    if (_NewDiskLetter != this.VMDFLetter)
                    {
                        Action = "Letter";
                    }

                    // Checked after the letter, so when both the letter and the size change the
                    // action sent is "Size"; when neither changes it stays empty.
                    if (_NewCapacity != this.TotalSize)
                    {
                        Action = "Size";
                    }

                    // The loader is notified only once the request file is written.
                    if (!CreatePSDConfig(_ShowStatus, _NewAutoCloseTime, _NewCapacity.ToString(),
                                    GetVMDFPath(this.VMDFLetter, false), GetVMDFPath(_NewDiskLetter, true), Action))
                        return false;

                    PlatformInvoke.Notify_eDSLoader(PlatformInvoke.NotifyAction.ChangePSD, PlatformInvoke.NotifyKind.Post);
                    return true;
                    #endregion
                }
                else
                {
                    //Error Message.
                    Alririo.Empowering.Windows.Forms.MessageBox.Show(Owner, IniFile.get_INIValue("eDSmanager", "lbFreeSpaceNotEnough"), IniFile.get_INIValue("COMMON", "lbError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a "Delete" request for the current disk file with "NULL" as the temporary path;
        /// the capacity string goes into the file unchecked.
        /// </summary>
        public bool DeletePSD(IWin32Window Owner, string _ShowStatus, string _NewAutoCloseTime, string _NewCapacity)
        {
            try
            {
                if (!CreatePSDConfig(_ShowStatus, _NewAutoCloseTime, _NewCapacity, GetVMDFPath(this.VMDFLetter, false), "NULL", "Delete"))
                    return false;

                PlatformInvoke.Notify_eDSLoader(PlatformInvoke.NotifyAction.ChangePSD, PlatformInvoke.NotifyKind.Post);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike ChangePSD, checks only free space and not the 55 to 4000 MB range. A capacity
        /// string that is not a number throws and returns false through the outer catch without a
        /// warning.
        /// </summary>
        public bool CreatePSD(IWin32Window Owner, string _ShowStatus, string _NewAutoCloseTime, string _NewCapacity, string _NewDiskLetter)
        {
            try
            {
                DriveInfo MyDrive = null;
                try
                {
                    MyDrive = new DriveInfo(_NewDiskLetter);
                }
                catch 
                {
                    Alririo.Empowering.Windows.Forms.MessageBox.Show(Owner, IniFile.get_INIValue("eDSmanager", "lbFreeSpaceNotEnough"), IniFile.get_INIValue("COMMON", "lbError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false; 
                }

                if ((Convert.ToInt32(_NewCapacity)) < (MyDrive.AvailableFreeSpace / 1024 / 1024) - DEFAULT_PSD_TABLE_SIZE)
                {
                    #region  // Save / Call eDScsp
                    if (!CreatePSDConfig(_ShowStatus, _NewAutoCloseTime, _NewCapacity, GetVMDFPath(_NewDiskLetter, false), "NULL", "Create"))
                        return false;
                    #endregion
                }
                else
                {
                    //Error Message.
                    Alririo.Empowering.Windows.Forms.MessageBox.Show(Owner, IniFile.get_INIValue("eDSmanager", "lbFreeSpaceNotEnough"), IniFile.get_INIValue("COMMON", "lbError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Reached only after the config file was written, so the loader always finds a
                // request to act on.
                PlatformInvoke.Notify_eDSLoader(PlatformInvoke.NotifyAction.ChangePSD, PlatformInvoke.NotifyKind.Post);
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one request to log\eDS_CCPSD.ini under the install directory, in section
        /// "config", as six keys read by the loader notified afterwards.
        /// </summary>
        private bool CreatePSDConfig(string _Show, string _AutoLock, string _Capacity, string _PSDPath, string _TempPSDPath, string _Action)
        {
            try
            {
                // The timeout arrives in minutes and is stored multiplied by 60, so "5" is written
                // as "300"; a non-numeric value throws and takes the error path below.
                _AutoLock = (Convert.ToInt32(_AutoLock) * 60).ToString();
                string path = eDataSecurity.GetInstalledDir() + @"log\eDS_CCPSD.ini";
                // Deleting first leaves no keys from an earlier request in the new file.
                if (File.Exists(path))
                    File.Delete(path);

                IniFile file = new IniFile(path);
                string section = @"config";

            
                file.WriteValue(section, @"IS_Show", _Show);
                file.WriteValue(section, @"AutoLock", _AutoLock);
                file.WriteValue(section, @"Capacity", _Capacity);
                file.WriteValue(section, @"PSDPath", _PSDPath);
                file.WriteValue(section, @"TempPSDPath", _TempPSDPath);
                file.WriteValue(section, @"Action", _Action);

                return true;

            }
            catch
            {
                // Every failure, from a bad timeout to a failed write, shows the config-file error
                // and returns false so callers do not notify the loader.
                PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.GenerateConfigINI);
                return false;
            }
        }


        /// <summary>
        /// Start to monitor <c>PersonalSecureDisk</c> information key
        /// </summary>
        /// <param name="eh"><c>EventHandler</c></param>
        /// <returns>true/false</returns>

        public bool StartMonitor(EventHandler eh)
        {
            try
            {

                // A second start returns false and does not add the handler again.
                if (_Monitor.IsMonitoring)
                    return false;

                // The handler is attached after Start, and the result reports whether the monitor
                // actually runs.
                _Monitor.Start();
                _Monitor.RegChanged += eh;
                return IsMonitoring();
            }
            catch { return false; }
        }

        /// <summary>
        /// Stop monitoring <c>PersonalSecureDisk</c> information key
        /// </summary>
        /// <param name="eh"><c>EventHandler</c></param>
        /// <returns>true/false</returns>
        public bool StopMonitor(EventHandler eh)
        {
            try
            {

                // When the monitor is not running this returns false and leaves the handler
                // attached.
                if (!_Monitor.IsMonitoring)
                    return false;

                // Removal only works for the same handler that was given to StartMonitor, by C#
                // delegate equality.
                _Monitor.RegChanged -= eh;
                _Monitor.Stop();
                return true;
            }
            catch { return false; }
        }


        /// <summary>
        /// Whether the monitor is running
        /// </summary>
        /// <returns>true/false</returns>
        public bool IsMonitoring()
        {
            try
            {
                // Guards a monitor the constructor has not yet created.
                if (_Monitor == null)
                    return false;
                return _Monitor.IsMonitoring;

            }
            catch { return false; }
        }


        #endregion    
    }
}
