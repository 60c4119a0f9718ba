/*
 * Caches the personal secure disk's settings and state from the registry and sends every change to
 * the disk through helper programs. One lazily created instance reloads when it is built: Reload
 * asks the native library to rewrite the disk info into the registry, then Refresh copies it into
 * fields that the properties expose. Create, change and delete each check free space, write an ini
 * file of parameters with WritePSDConfig, and then launch eDS_CCPSD.exe through PSDAction, so the
 * file must be written before the launch. A registry monitor on one HKLM key lets callers attach a
 * handler that fires when that key changes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Threading;
using Framework.PluginInterface;
using EDS.Windows.Forms;
using Framework.UIComponent;
using System.Windows.Forms;


namespace Egis.eDataSecurity.Plugin
{
    public sealed class PersonalSecureDisk
    {
        #region Singleton pattern - Thread-safe instantiation
        /// <summary>
        /// Holding the instance in a nested class delays its creation, and with it the
        /// constructor's Reload and native calls, until Instance is first read. The CLR runs the
        /// type initializer once, so concurrent first reads still build a single instance.
        /// </summary>
        private class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested() { }
            internal static readonly PersonalSecureDisk instance = new PersonalSecureDisk();
        }

        /// <summary>
        /// Runs once per process. A false result from Reload is ignored here, and fields it did not
        /// fill keep their defaults (zero sizes, empty letters), so Ready stays false until a later
        /// Reload succeeds. Field initializers such as MonitorRegistryPath have already run, so the
        /// monitor receives the path.
        /// </summary>
        private PersonalSecureDisk()
        {
            Reload();
            if (_Monitor == null)
                _Monitor = new RegistryMonitor(RegistryHive.LocalMachine, MonitorRegistryPath);
        }

        public static PersonalSecureDisk Instance
        {
            get
            {
                return Nested.instance;
            }
        }
        #endregion

        #region DLL import function

        /// <summary>
        /// Returns 0 on success; Reload treats any other result as failure and skips Refresh.
        /// </summary>
        [DllImport("ADMIN_CLASS_LIB.dll")]
        private static extern int RefreshAllPSDInfoToRegistry();

        /// <summary>
        /// Called by the AutoCloseTime setter with the timeout in minutes.
        /// </summary>
        [DllImport("ADMIN_CLASS_LIB.dll")]
        private static extern int SetPSDTimeOutMins(int timeoutMinutes);
        #endregion

        #region eDS AP name
        /// <summary>
        /// Launched with an -Operation argument by OpenClosePSD and OpenClosePSDNoETFBack to open
        /// or close the disk.
        /// </summary>
        private const string PSDOpenCloseExecuteFileName = "eDStbmngr.exe";
        /// <summary>
        /// Launched by PSDAction with an empty argument string, after WritePSDConfig has written
        /// its parameters file.
        /// </summary>
        private const string PSDChangeExecuteFileName = "eDS_CCPSD.exe";
        #endregion

        #region Regstry object
        /// <summary>
        /// Created once in the constructor and never replaced. StartMonitor and StopMonitor use it
        /// directly, while IsMonitoring tests it for null.
        /// </summary>
        private volatile RegistryMonitor _Monitor = null;
        #endregion

        #region Monitor Path
        private readonly string MonitorRegistryPath = @"Software\Alririo\eDataSecurity\ETFNotify";
        #endregion

        #region Declare
        /// <summary>
        /// Last value read from the status cache setting. Open treats 2 and 6 as open, and every
        /// other value, including the default 0, as closed.
        /// </summary>
        private int _Status = 0;
        private int _AutoCloseTime = 0;
        /// <summary>
        /// Capacity and used space in MB as last read by Refresh; TotalSize and UsedPercentage are
        /// derived from both.
        /// </summary>
        private int _TotalSize = 0;
        private int _UsedSize = 0;
        /// <summary>
        /// Parallel to AutoCloseValue: the text at index i labels the minutes at the same index, so
        /// both arrays must keep the same length and order. Index 0 means no auto-lock.
        /// </summary>
        private readonly string[] AutoCloseText ={"Never ", "1", "5", "10", "20", "30", "40", "50", "60"};
        private readonly int[] AutoCloseValue = { 0, 1, 5, 10, 20, 30, 40, 50, 60 };
        /// <summary>
        /// Inclusive capacity bounds in MB. Being uint, they are compared with int sizes after both
        /// widen to long, so a negative size fails the range check instead of wrapping.
        /// </summary>
        private readonly uint MIN_PSD_CAPACITY = 55;
        private readonly uint MAX_PSD_CAPACITY = 4000;
        /// <summary>
        /// MB held back from the volume's free space on top of the requested capacity; ChangePSD
        /// and CreatePSD require the capacity to be below free MB minus this.
        /// </summary>
        private readonly uint DEFAULT_PSD_TABLE_SIZE = 10;
        #endregion

        #region File name
        /// <summary>
        /// Container file names that GetVMDFPath joins to a volume root; the temp name becomes the
        /// target path when the disk is changed.
        /// </summary>
        private readonly string PSD_FILE_NAME = "eDS_PSD_drive.vmdf";
        private readonly string TEMP_PSD_FILE_NAME = "eDS_PSD_drive_temp.vmdf";
        /// <summary>
        /// Mounted drive letter, to which Refresh appends a colon and backslash, so a stored P
        /// becomes P:\.
        /// </summary>
        private string _DiskLetter = "";
        /// <summary>
        /// Root of the volume that holds the container file: the first three characters of its
        /// path, such as D:\, or empty when no path is stored.
        /// </summary>
        private string _VMDFLetter = "";
        #endregion

        #region Property

        /// <summary>
        /// Disk letter
        /// </summary>
        public string DiskLetter
        {
            get
            {
                return _DiskLetter;
            }
        }

        /// <summary>
        /// Disk letter
        /// </summary>
        public string VMDFLetter
        {
            get
            {
                return _VMDFLetter;
            }
        }

        /// <summary>
        /// Ready(create or not)
        /// </summary>
        public bool Ready
        {
            get
            {
                // True once Refresh has found a stored container path; it says nothing about
                // whether the disk is currently open.
                if (_VMDFLetter.Length <= 0)
                    return false;
                else
                    return true;    
            }
        }

        /// <summary>
        /// Open or Close
        /// </summary>
        public bool Open 
        { 
            get
            {
                if ((_Status == 6 || _Status == 2))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Total size of disk
        /// </summary>
        public int TotalSize
        {
            get
            {
                // Reports the larger of used space and stored capacity, so capacity is never shown
                // below used space: 250 MB used with a capacity of 200 gives 250.
                if (UsedSize > _TotalSize)  //remedy for used size > capacity
                    return UsedSize;
                else
                    return _TotalSize; 
            }
        }

        /// <summary>
        /// Used size of disk
        /// </summary>
        public int UsedSize 
        { 
            get
            {
                return _UsedSize;
            }
        }

        /// <summary>
        /// Used percentage
        /// </summary>
        public double UsedPercentage
        {
            get
            {
                try
                {
                    // Rounds up: 1 MB used of 3 MB is 33.3 and is shown as 34. When both sizes are
                    // 0, the double division yields NaN rather than throwing, and the first clamp
                    // turns it into 100.
                    double Percentage = Math.Ceiling((double)UsedSize / TotalSize * 100);
                    if (Percentage > 100 || double.IsNaN(Percentage))
                        Percentage = 100;
                    if (Percentage < 0)
                        Percentage = 0;
                    return Percentage;
                }
                catch (Exception ex)
                {
                    return 100;
                }
            }
        }

        /// <summary>
        /// Used size with percentage for GUI
        /// </summary>
        public string UsedSizePercentageFormat
        {
            get
            {
                // For example, 120 MB used of 800 gives "120 MB  (15%)", with two spaces before
                // the parenthesis because of the joined literals.
                return UsedSize.ToString() + " MB " + " (" + UsedPercentage.ToString() + "%)";
            }
        }

        /// <summary>
        /// AutoCloseTimeout - minute
        /// </summary>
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
                    // The native call comes first, so the cached value changes only when it
                    // succeeds. If it throws, the exception is swallowed and the old value stays.
                    if (SetPSDTimeOutMins(value) == 0)
                        _AutoCloseTime = value;
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Text in AutoClose drop down box
        /// </summary>
        public string[] AutoCloseTimeList
        {
            get
            {
                // Returns the internal array itself, so a caller that changes an entry also
                // changes the labels that GetAutoCloseTimeTextByTimeout returns.
                return AutoCloseText;
            }
        }
        #endregion

        #region Function : AutoCloseTime and Index      

        /// <summary>
        /// Get index from AutoCloseTime
        /// </summary>
        /// <returns>Index:AutoCloseTime</returns>
        public int GetAutoCloseTimeIndex()
        {
            // Linear search of the value table. A timeout that is not in the table, such as 15,
            // falls back to index 0, the same index as Never.
            for (int i = 0; i < AutoCloseValue.Length; i++)
            {
                if (AutoCloseValue[i] == AutoCloseTime)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Get AutoCloseTime from index
        /// </summary>
        /// <param name="Index">from 0~8</param>
        /// <returns></returns>
        public bool SetAutoCloseTimeByIndex(int Index)
        {
            // An invalid index returns false and changes nothing. The setter, and so the native
            // call, runs only when the value differs, and a valid index returns true either way.
            if (Index >= 0 && Index < AutoCloseValue.Length)
            {
                if (AutoCloseTime != AutoCloseValue[Index])
                {
                    AutoCloseTime = AutoCloseValue[Index];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get AutoCloseTime from index
        /// </summary>
        /// <param name="Index">from 0~8</param>
        /// <returns></returns>
        public int GetAutoCloseTimeByIndex(int Index)
        {
            // An out-of-range index yields 0, which cannot be told apart from the Never entry at
            // index 0.
            if (Index >= 0 && Index < AutoCloseValue.Length)
            {
                return AutoCloseValue[Index];
            }
            return 0;
        }

        /// <summary>
        /// Conver Timeout to text to show in GUI
        /// </summary>
        /// <param name="Timeout"></param>
        /// <returns></returns>
        public string GetAutoCloseTimeTextByTimeout(int Timeout)
        {
            // Returns the label for an exact match, so 30 gives "30"; an unlisted timeout gives an
            // empty string rather than a fallback label.
            for (int i = 0; i < AutoCloseValue.Length; i++)
            {
                if (AutoCloseValue[i] == Timeout)
                {
                    return AutoCloseTimeList[i];
                }
            }
            return "";
        }

        #endregion

        #region Function : Size check

        /// <summary>
        /// Check size range
        /// </summary>
        /// <param name="NewSize"></param>
        /// <returns></returns>
        public bool CheckSizeRange(int NewSize)
        {
            // Inclusive bounds: 55 and 4000 pass, while 54 and 4001 fail.
            if (NewSize >= MIN_PSD_CAPACITY && NewSize <= MAX_PSD_CAPACITY)
                return true;
            else
                return false;
        }
        #endregion

        #region Function : Get vmdf file path
        /// <summary>
        /// Connect Path + file name
        /// </summary>
        /// <param name="Letter"></param>
        /// <param name="IsTempPSD"></param>
        /// <returns></returns>
        public string GetVMDFPath(string Letter, bool IsTempPSD)
        {
            try
            {
                string FileName = String.Empty;
                if (IsTempPSD)
                    FileName = TEMP_PSD_FILE_NAME;
                else
                    FileName = PSD_FILE_NAME;
                // Letter must already end with a backslash, as VMDFLetter does: D:\ with IsTempPSD
                // false gives D:\Egis_Drive\eDS_PSD_drive.vmdf.
                return Letter + "Egis_Drive\\" + FileName;
            }
            catch (Exception ex)
            {
                return "";
            }
        }


        #endregion
        #region Function : Refresh & Reload

        /// <summary>
        /// Copy data from registry to eDSPlugin in RAM and convert to official variable
        /// </summary>
        /// <returns>true/false</returns>
        public bool Refresh()
        {
            try
            {
                // Each setting is read into a cleared buffer. An empty result leaves the matching
                // field at its previous value rather than resetting it.
                string SettingValue = "";
                SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PSD_TIMEOUT, ref SettingValue);
                // Convert.ToInt32 throws on non-numeric text. The catch then returns false, but
                // fields assigned before the failing one keep their new values.
                if (SettingValue.Length > 0)
                    _AutoCloseTime = Convert.ToInt32(SettingValue);

                SettingValue = "";
                SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PSD_LETTER, ref SettingValue);
                if (SettingValue.Length > 0)
                    _DiskLetter = SettingValue + ":\\";

                SettingValue = "";
                SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PSD_CAPACITY, ref SettingValue);
                if (SettingValue.Length != 0)
                    _TotalSize = Convert.ToInt32(SettingValue);

                SettingValue = "";
                SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PSD_USED_SPACE, ref SettingValue);
                if (SettingValue.Length != 0)
                    _UsedSize = Convert.ToInt32(SettingValue);

                SettingValue = "";
                SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PSD_STATUS_CACHE, ref SettingValue);
                if (SettingValue.Length != 0)
                    _Status = Convert.ToInt32(SettingValue);

                // Unlike the other settings, an empty path clears _VMDFLetter, which makes Ready
                // false.
                String Path = SysEnv.GetPSDFilePath();
                if (Path.Length > 0)
                {
                    // Keeps the drive root, so D:\Egis_Drive\eDS_PSD_drive.vmdf gives D:\. A path
                    // shorter than three characters throws, and Refresh returns false.
                    _VMDFLetter = Path.Substring(0, 3);
                }
                else
                {
                    _VMDFLetter = "";
                }
                return true;
            }
            catch (Exception e)
            {
                
                return false;
            }
        }


        /// <summary>
        /// Load data from registry(write to cache) and copy to eDSPlugin in RAM
        /// </summary>
        /// <returns>true/false</returns>
        public bool Reload()
        {
            try
            {
                // The native refresh is skipped on first run, or when CheckEDSAllApRunning reports
                // true for ManageRegistry. Refresh still runs in those cases and reads whatever
                // values are already stored.
                if (SysEnv.IsFirstRun() == false && ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.ManageRegistry) == false)
                {
                    SysEnv.TPMStatus status = SysEnv.GetTPMStatus();
                    // With a TPM installed, the native refresh runs only when the TPM is ready;
                    // otherwise it is skipped without failing. Without a TPM it always runs.
                    if ((status & SysEnv.TPMStatus.HTTPM_INSTALLED) != 0)
                    {
                        if (SysEnv.IsTPMReady())
                        {
                            // A nonzero result returns false before Refresh, so the cached fields
                            // keep their old values.
                            if (RefreshAllPSDInfoToRegistry() != 0)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (RefreshAllPSDInfoToRegistry() != 0)
                        {
                            return false;
                        }
                    }
                }

                if (Refresh() == false)
                    return false;

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        #endregion

        #region Function : Open & Close & Change(Create & Replace & Delete)

        /// <summary>
        /// Change PSD
        /// </summary>
        /// <returns></returns>
        private bool PSDAction(IWin32Window Owner)
        {
            // If any one of these programs is running, the change is blocked: the user sees
            // err_6010 and nothing is launched.
            if (ApFinder.IsRunning(ApFinder.AP.CCPSD |
                                   ApFinder.AP.CSP |
                                   ApFinder.AP.RF |
                                   ApFinder.AP.SCPRF |
                                   ApFinder.AP.FES_ENCRYPTION |
                                   ApFinder.AP.FES_DECRYPTION |
                                   ApFinder.AP.TBMNGR))
            {
                Dialog dlg = new MessageForm(null, "lbWarnTitle", "COMMON", "err_6010", "ERROR", tagICONTYPE.SHITEM_ERROR, tagBUTTON.Accept);
                dlg.ShowDialog(Owner);
                return false;
            }
            // Returns Run_eDS_Ap's result for eDS_CCPSD.exe; the operation's parameters are in the
            // ini file that the caller wrote just before.
            return SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), Owner.Handle, PSDChangeExecuteFileName, "");
        }

        /// <summary>
        /// Open or Close
        /// </summary>
        /// <param name="Owner"></param>
        /// <returns></returns>
        public bool OpenClosePSD(IWin32Window Owner)
        { 
            // Blocked when CheckEDSAllApRunning reports an eDS program for this owner, or when
            // eDStbmngr is already running.
            if (ApFinder.CheckEDSAllApRunning(Owner.Handle, ApFinder.CheckEnum.All) || ApFinder.IsRunning(ApFinder.AP.TBMNGR))
            {
                Dialog dlg = new MessageForm(null, "lbWarnTitle", "COMMON", "err_6010", "ERROR", tagICONTYPE.SHITEM_ERROR, tagBUTTON.Accept);
                dlg.ShowDialog(Owner);
                return false;
            }
            // The launcher's result is not used, so reaching this line always returns true.
            SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), Owner.Handle, PSDOpenCloseExecuteFileName, "-Operation EDS_SHOW_ETF");    
            return true;
        }

        /// <summary>
        /// Open or Close
        /// </summary>
        /// <param name="Owner"></param>
        /// <returns></returns>
        public void OpenClosePSDNoETFBack(IWin32Window Owner)
        {
            // Makes no running-program check and reports nothing back; only the argument differs
            // from OpenClosePSD.
            SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), Owner.Handle, PSDOpenCloseExecuteFileName, "-Operation PSD");
        }

        /// <summary>
        /// Change PSD setting(capacity and drive letter)
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="_ShowStatus"></param>
        /// <param name="_NewAutoCloseTime"></param>
        /// <param name="_NewCapacity"></param>
        /// <param name="_NewDiskLetter"></param>
        /// <returns></returns>
        public bool ChangePSD(IWin32Window Owner, string _ShowStatus, string _NewAutoCloseTime, int _NewCapacity, string _NewDiskLetter)
        {
            try
            {
                DriveInfo ChooseDriver = null;
                try
                {
                    // DriveInfo rejects names that are not a drive letter or root. That failure is
                    // reported with the same free-space message as a capacity that is too large.
                    ChooseDriver = new DriveInfo(_NewDiskLetter);
                }
                catch (Exception ex)
                {
                    Dialog dlg = new MessageForm(null, "lbWarnTitle", "COMMON", "lbFreeSpaceNotEnough", "eDSmanager", tagICONTYPE.SHITEM_ERROR, tagBUTTON.Accept);
                    dlg.ShowDialog(Owner);
                    return false;
                }

                // Free space is converted from bytes to MB and reduced by the table reserve, and
                // the capacity must be strictly below the result. For example, 5000 MB free allows
                // at most 4989 MB, which is still also capped at 4000.
                if (_NewCapacity >= MIN_PSD_CAPACITY &&
                    _NewCapacity <= MAX_PSD_CAPACITY &&
                    _NewCapacity < ChooseDriver.AvailableFreeSpace / 1024 / 1024 - DEFAULT_PSD_TABLE_SIZE)
                {
                    string Action = "";
                    // Action names what changed. If both the volume and the capacity differ, the
                    // second assignment wins and Action is "Size"; if neither differs, an empty
                    // Action is written.
                    if (_NewDiskLetter != VMDFLetter)
                        Action = "Letter";
                    if (_NewCapacity != TotalSize)
                        Action = "Size";
                    // The current container path is built on VMDFLetter, and the temp path is
                    // placed on the chosen volume.
                    if (!WritePSDConfig(_ShowStatus, _NewAutoCloseTime, _NewCapacity.ToString(), GetVMDFPath(VMDFLetter,false), GetVMDFPath(_NewDiskLetter,true), Action))
                        return false;
                    return PSDAction(Owner);
                }
                else
                {
                    Dialog dlg = new MessageForm(null, "lbWarnTitle", "COMMON", "lbFreeSpaceNotEnough", "eDSmanager", tagICONTYPE.SHITEM_ERROR, tagBUTTON.Accept);
                    dlg.ShowDialog(Owner);
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Delete PSD
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="_ShowStatus"></param>
        /// <param name="_NewAutoCloseTime"></param>
        /// <param name="_NewCapacity"></param>
        /// <returns></returns>
        public bool DeletePSD(IWin32Window Owner, string _ShowStatus, string _NewAutoCloseTime, string _NewCapacity)
        {
            try
            {
                // Only the current container path matters here; the literal "NULL" fills the temp
                // path key.
                if (!WritePSDConfig(_ShowStatus, _NewAutoCloseTime, _NewCapacity, GetVMDFPath(VMDFLetter,false), "NULL", "Delete"))
                    return false;
                return PSDAction(Owner);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Create PSD(First creation)
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="_ShowStatus"></param>
        /// <param name="_NewAutoCloseTime"></param>
        /// <param name="_NewCapacity"></param>
        /// <param name="_NewDiskLetter"></param>
        /// <returns></returns>
        public bool CreatePSD(IWin32Window Owner, string _ShowStatus, string _NewAutoCloseTime, string _NewCapacity, string _NewDiskLetter)
        {
            try
            {
                DriveInfo ChooseDriver = null;
                try
                {
                    ChooseDriver = new DriveInfo(_NewDiskLetter);
                }
                catch (Exception ex)
                {
                    Dialog dlg = new MessageForm(null, "lbWarnTitle", "COMMON", "lbFreeSpaceNotEnough", "eDSmanager", tagICONTYPE.SHITEM_ERROR, tagBUTTON.Accept);
                    dlg.ShowDialog(Owner);
                    return false;
                }

                // Throws on non-numeric text, which the outer catch turns into false. Only free
                // space is checked here, not the 55 to 4000 MB range that ChangePSD applies.
                int MB_PSD_Capacity = Convert.ToInt32(_NewCapacity);
                // Rejects a capacity at or above free MB minus the reserve, the inverse of
                // ChangePSD's test.
                if (MB_PSD_Capacity >= ChooseDriver.AvailableFreeSpace / 1024 / 1024 - DEFAULT_PSD_TABLE_SIZE)
                {
                    Dialog dlg = new MessageForm(null, "lbWarnTitle", "COMMON", "lbFreeSpaceNotEnough", "eDSmanager", tagICONTYPE.SHITEM_ERROR, tagBUTTON.Accept);
                    dlg.ShowDialog(Owner);
                    return false;
                }
                // The container path is built on the chosen volume, because no container exists
                // yet.
                if (!WritePSDConfig(_ShowStatus, _NewAutoCloseTime, _NewCapacity, GetVMDFPath(_NewDiskLetter,false), "NULL", "Create"))
                    return false;
                return PSDAction(Owner);
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Write all setting to ini file for eDS_CCPSD.exe
        /// </summary>
        /// <param name="_Show"></param>
        /// <param name="_AutoLock"></param>
        /// <param name="_Capacity"></param>
        /// <param name="_PSDPath"></param>
        /// <param name="_TempPSDPath"></param>
        /// <param name="_Action"></param>
        /// <returns></returns>
        private bool WritePSDConfig(string _Show,string _AutoLock,string _Capacity,string _PSDPath, string _TempPSDPath, string _Action)
        {
            string FilePath;
            string MainKeyName;
            IniFile PSDConfig;
            try
            {
                // The ini stores the timeout in seconds, so "5" becomes "300". Non-numeric input
                // throws here, before the old file is touched, and ends in the error message
                // below.
                _AutoLock = (Convert.ToInt32(_AutoLock) * 60).ToString();

                FilePath = SysEnv.GetBaseDir() + "log\\" + "eDS_CCPSD.ini";
                // Deleting the file first ensures that no key from an earlier action carries over
                // into this one.
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }

                PSDConfig = new IniFile(FilePath);

                MainKeyName = "config";

                PSDConfig.WriteValue(MainKeyName, "IS_Show", _Show);
                PSDConfig.WriteValue(MainKeyName, "AutoLock", _AutoLock);
                PSDConfig.WriteValue(MainKeyName, "Capacity", _Capacity);
                PSDConfig.WriteValue(MainKeyName, "PSDPath", _PSDPath);
                PSDConfig.WriteValue(MainKeyName, "TempPSDPath", _TempPSDPath);
                PSDConfig.WriteValue(MainKeyName, "Action", _Action);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while converting, deleting or writing shows error 10014 with no
                // owner window and returns false.
                PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.GenerateConfigINI);
                return false;
            }
        }
        #endregion

        #region Monitor Function

        /// <summary>
        /// Setting Registry Monitor
        /// </summary>
        /// <returns></returns>
        public bool StartMonitor(EventHandler eh)
        {
            try
            {
                // A second start returns false without attaching eh, so while the monitor runs,
                // only the first caller's handler is subscribed.
                if (_Monitor.IsMonitoring)
                    return false;

                _Monitor.Start();
                _Monitor.RegChanged += eh;
                // Reports whether the monitor is actually running after Start, rather than
                // assuming success.
                return IsMonitoring();
            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Stop Registry Monitor
        /// </summary>
        /// <returns></returns>
        public bool StopMonitor(EventHandler eh)
        {
            try
            {
                // When the monitor is not running, this returns false and leaves eh attached.
                // Removal needs the same delegate instance that StartMonitor received.
                if (_Monitor.IsMonitoring == false)
                    return false;

                _Monitor.RegChanged -= eh;
                _Monitor.Stop();

                return true;
            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Check Registry Monitor is run or not
        /// </summary>
        public bool IsMonitoring()
        {
            try
            {
                if(_Monitor == null)
                    return false;
                else
                    return _Monitor.IsMonitoring;
            }
            catch(Exception e)
            {

                return false;
            }
        }
        #endregion
    }
}
