/*
 * Wraps native calls in sysenv.dll and ADMIN_CLASS_LIB.dll that read and write the product's INI
 * settings and query PSD, CC-PSD and TPM status, plus helpers that launch the product's programs,
 * help file and first setup. Most public methods catch exceptions and turn failures into HT_Error,
 * false, an empty string or a default enum value, so callers test return values instead of
 * catching. GetSetting is the central reader. GetInstalledDir, IsFirstRun, IsEncWithTPM, GetBaseSN
 * and GetStartPage build on it, and IsKeyStoreExist, OpenOnlineHelp and FirstSetup then build file
 * paths from the directory helpers. Problems that need the user's attention go through
 * PluginException's dialogs.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Egis.eDataSecurity.Plugin
{
    /// <summary>
    ///     Access Alririo eDataSecurity configuration
    ///     Exceptions are handled here.
    ///     The class provides the return value for other function calls, we won't throw.
    /// </summary>
    public sealed class SysEnv
    {
        // HTUTIL Return codes
        public const uint HT_Success = 0;
        /// <summary>
        /// GetSetting only ever returns 0 or 1. Raw native results are checked against HT_Success,
        /// so any nonzero native code counts as failure.
        /// </summary>
        public const uint HT_Error = 1;
        /// <summary>
        /// Serves both as the StringBuilder capacity and as the starting in/out length given to
        /// HT_ReadINIFileW, so the two must stay equal.
        /// </summary>
        public const int MAX_ITEM_VALUE_LEN = 256;
        /// <summary>
        /// FirstSetup appends this name to the 32-bit program directory from Get32ApDir.
        /// </summary>
        public const string FirstSetupInvokeAp = "encryption.exe";


        // PSD Startup Status
        public enum HT_PSD_STATUS : uint
        {
            /// <summary>
            /// Of these states, IsCCSPInProgress counts only 3, 4 and 5 (the HT_CNG_SUPWD values)
            /// as a change in progress.
            /// </summary>
            HT_PSD_UNMOUNT = 0,
            HT_PSD_HIDE = 1,
            HT_PSD_MOUNT = 2,
            HT_CNG_SUPWD_RUN = 3,
            HT_CNG_SUPWD_WITH_TPM_RUN = 4,
            HT_CNG_SUPWD_WITHOUT_TPM_RUN = 5
        }

        // CC-PSD Process Status
        public enum HT_CCPSD_STATUS : uint
        {
            /// <summary>
            /// IsCCPSDInProgress treats every value other than START (0) and END (11) as in
            /// progress, including values outside this list.
            /// </summary>
            HT_CCPSD_START = 0,
            HT_CCPSD_CREATE_TEMP = 1,
            HT_CCPSD_CREATE_TEMP_END = 2,
            HT_CCPSD_MAKE_FILE_LST_INIT = 3,
            HT_CCPSD_MAKE_FILE_LST_DONE = 4,
            HT_CCPSD_COPY = 5,
            HT_CCPSD_COPY_END = 6,
            HT_CCPSD_VERIFY_FILES_INIT = 7,
            HT_CCPSD_VERIFY_FILES_DONE = 8,
            HT_CCPSD_MOUNT_NEW_PSD_INIT = 9,
            HT_CCPSD_MOUNT_NEW_PSD_DONE = 10,
            HT_CCPSD_END = 11
        }

        /// <summary>
        ///     Query DiskFilePath
        /// </summary>
        /// <param name="ItemValue"></param>
        /// <returns></returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_GetPSDDiskFilePathW", CharSet = CharSet.Unicode)]
        private static extern uint HT_GetPSDDiskFilePathW(StringBuilder ItemValue);

        /// <summary>
        ///     Write HT_ITEM_NAME to eDS.ini
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemValue"></param>
        /// <returns></returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_WriteINIFileW", CharSet = CharSet.Unicode)]
        private static extern uint HT_WriteINIFileW(
            // HT_ITEM_NAME
            uint itemName,
            string itemValue);

        /// <summary>
        ///     Get OS Language
        /// </summary>
        /// <param name="LangIDW"></param>
        [DllImport("sysenv.dll", EntryPoint = "HT_GetUserDefaultLangStringW", CharSet = CharSet.Unicode)]
        private static extern void HT_GetUserDefaultLangStringW(StringBuilder LangIDW);

        /// <summary>
        ///     Read INI values
        /// </summary>
        /// <returns></returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_ReadINIFileW", CharSet = CharSet.Unicode)]
        private static extern uint HT_ReadINIFileW(uint itemName, StringBuilder itemValue, ref int itemValueLen);

        /// <summary>
        ///     Get the last use and change time from the log
        /// </summary>
        /// <param name="lastUseTime"></param>
        /// <param name="lastChangeTime"></param>
        /// <returns></returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_GetLastSPWLogTime", CharSet = CharSet.Ansi)]
        private static extern uint HT_GetLastSPWLogTime(StringBuilder lastUseTime, StringBuilder lastChangeTime);

        /// <summary>
        ///     Get the startup status for the PSD process
        ///     perform HT_PERFOM_CHECK before call this function
        /// </summary>
        /// <param name="psdStartupStatus"></param>
        /// <returns></returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_QueryPSDStatusAsStartup", CharSet = CharSet.Unicode)]
        private static extern uint HT_QueryPSDStatusAsStartup(ref uint psdStartupStatus);

        /// <summary>
        ///     Get the CC-PSD process Status
        /// </summary>
        /// <param name="ccpsdStatus"></param>
        /// <returns>
        ///     HT_Success or HT_Error
        /// </returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_QueryCCPSDStatus", CharSet = CharSet.Unicode)]
        private static extern uint HT_QueryCCPSDStatus(ref uint ccpsdStatus);

        /// <summary>
        ///     Verify wheather the language INI file exists.
        /// </summary>
        /// <returns>
        ///     True or False
        /// </returns>
        [DllImport("sysenv.dll", EntryPoint = "HT_IsLangINIFileExistsEX", CharSet = CharSet.Unicode)]
        private static extern bool HT_IsLangINIFileExistsEX(uint lang);

        /// <summary>
        ///     Verify wheather the TPM has initial and enable
        /// </summary>
        /// <returns>
        ///     True or False
        /// </returns>
        [DllImport("ADMIN_CLASS_LIB.dll", EntryPoint = "TPMPluginExamination", CharSet = CharSet.Unicode)]
        private static extern bool TPMPluginExamination();

        /// <summary>
        ///     Verify wheather the TPM ready
        /// </summary>
        /// <returns>
        ///     True or False
        /// </returns>
        [DllImport("ADMIN_CLASS_LIB.dll", EntryPoint = "IsTPMReady", CharSet = CharSet.Unicode)]
        private static extern bool _IsTPMReady();

        /// <summary>
        ///     query use is guest or not
        /// </summary>
        /// <param name="pIsGuestsGroup"></param>
        /// <returns></returns>
        [DllImport("SysEnv.dll", EntryPoint = "HT_IsGuestsGroup")]
        public static extern uint HT_IsGuestsGroup(ref uint pIsGuestsGroup);

        /// <summary>
        ///     TPM Status
        /// </summary>
        /// <returns>
        /// </returns>
        [DllImport("ADMIN_CLASS_LIB.dll", EntryPoint = "GetTPMStatus", CharSet = CharSet.Unicode)]
        private static extern TPMStatus _GetTPMStatus();

        /// <summary>
        ///     Read a setting from the eDataSecurity INI file
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="ItemValue"></param>
        /// <returns>
        ///     HT_Success Or HT_Error (0/1)
        /// </returns>
        public static uint GetSetting(HT_ITEM_NAME ItemName, ref string ItemValue)
        {
            // The catch covers a missing sysenv.dll or entry point. On every failure ItemValue is
            // left as the caller passed it and HT_Error is returned.
            try
            {
                var value = new StringBuilder(MAX_ITEM_VALUE_LEN);
                // len is passed by reference starting at the buffer capacity. Its value after the
                // call is not read; the result is taken from the builder's text.
                var len = MAX_ITEM_VALUE_LEN;
                var result = HT_ReadINIFileW((uint)ItemName, value, ref len);
                if (result != HT_Success)
                {
                    // Alririo eDataSecurity尚未安裝
                    return HT_Error;
                }

                // ItemValue is only assigned on success, which is why callers initialise it (they
                // pass "") and keep that value when the read fails.
                ItemValue = value.ToString();
                return HT_Success; // true
            }
            catch
            {
                // treat this case as error - not installed
                return HT_Error;
            }
        }

        /// <summary>
        ///     Check KeyStore Exist
        /// </summary>
        /// <returns>
        /// </returns>
        public static bool IsKeyStoreExist()
        {
            try
            {
                // GetBaseDir returns "" when the directory setting cannot be read. In that case
                // the path is just the file name, and File.Exists resolves it against the current
                // directory.
                var strDatPath = GetBaseDir() + "eDataSecurity.dat";
                return File.Exists(strDatPath);
            }
            catch
            {
                // treat this case as error - not installed
                return false;
            }
        }

        /// <summary>
        ///     Check whether it is the first time of using eManager
        /// </summary>
        /// <returns>
        /// </returns>
        public static bool IsFirstRun()
        {
            try
            {
                // Only a stored "1" reports not-first-run. A failed read, "0", any other text, or
                // an exception all report true.
                var firstSetupFlag = "";
                var result = GetSetting(HT_ITEM_NAME.HT_FIRST_SETUP, ref firstSetupFlag);
                if (result == HT_Error)
                {
                    return true;
                }

                if (firstSetupFlag == "0")
                {
                    return true;
                }

                if (firstSetupFlag == "1")
                {
                    return false;
                }

                // for the normal, it never should be here
                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        ///     Is PSD Process Startup status CCPSD
        /// </summary>
        /// <returns>
        ///     True or False
        /// </returns>
        public static bool IsCCPSDInProgress()
        {
            try
            {
                uint ccpsdStatus = 0;
                var result = HT_QueryCCPSDStatus(ref ccpsdStatus);
                if (result != HT_Success)
                {
                    return false;
                }

                // For example, a status of 5 (HT_CCPSD_COPY) returns true, while 0 or 11 returns
                // false. A failed query has already returned false above.
                if (ccpsdStatus != (uint)HT_CCPSD_STATUS.HT_CCPSD_END && ccpsdStatus != (uint)HT_CCPSD_STATUS.HT_CCPSD_START)
                {
                    return true;
                }

                // HT_CCPSD_END 或 HT_CCPSD_START 只有可能出現在 CC-PSD Process 完成或未開始
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        ///     Is PSD Process Startup statur CCSP
        /// </summary>
        /// <returns>
        ///     True or False
        /// </returns>
        public static bool IsCCSPInProgress()
        {
            try
            {
                uint psdStartupStatus = 0;
                var result = HT_QueryPSDStatusAsStartup(ref psdStartupStatus);
                // A failed query or an exception reports false, the same answer as a status
                // outside the three change states.
                if (result != HT_Success)
                {
                    return false;
                }

                // If it is CCSP status, then return true, otherwise false
                if (psdStartupStatus == (uint)HT_PSD_STATUS.HT_CNG_SUPWD_RUN)
                {
                    return true;
                }

                if (psdStartupStatus == (uint)HT_PSD_STATUS.HT_CNG_SUPWD_WITH_TPM_RUN)
                {
                    return true;
                }

                if (psdStartupStatus == (uint)HT_PSD_STATUS.HT_CNG_SUPWD_WITHOUT_TPM_RUN)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the native call succeeds and writes non-empty text. It does not
        /// check whether that path exists on disk.
        /// </summary>
        public static bool IsPSDFilePathExist()
        {
            try
            {
                var filePath = new StringBuilder(MAX_ITEM_VALUE_LEN);
                var result = HT_GetPSDDiskFilePathW(filePath);
                if (result != HT_Success)
                {
                    return false;
                }

                if (filePath == null)
                {
                    return false;
                }

                if (filePath.ToString().Length <= 0)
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
        /// Any exception, including a missing ADMIN_CLASS_LIB entry point, reports the TPM as not
        /// ready.
        /// </summary>
        public static bool IsTPMReady()
        {
            var ready = false;
            try
            {
                ready = _IsTPMReady();
            }
            catch (EntryPointNotFoundException)
            {
                ready = false;
            }
            catch
            {
                ready = false;
            }
            return ready;
        }

        /// <summary>
        /// Has no try block of its own and relies on GetSetting catching native failures. Only a
        /// stored "1" returns true.
        /// </summary>
        public static bool IsEncWithTPM()
        {
            var strItemValue = "";
            var result = GetSetting(HT_ITEM_NAME.HT_ENC_WITH_TPM, ref strItemValue);

            if (result == HT_Error)
            {
                return false;
            }

            if (strItemValue == "1")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Follows the same pattern as IsTPMReady: the native answer is returned as-is, and any
        /// exception becomes false.
        /// </summary>
        public static bool IsTPMInitialAndEnable()
        {
            var tpm_status = false;
            try
            {
                tpm_status = TPMPluginExamination();
            }
            catch (EntryPointNotFoundException)
            {
                tpm_status = false;
            }
            catch
            {
                tpm_status = false;
            }
            return tpm_status;
        }

        /// <summary>
        /// A failure returns HTTPM_NONE (0), which cannot be told apart from a native status that
        /// has no flag bits set.
        /// </summary>
        public static TPMStatus GetTPMStatus()
        {
            var tpm_status = TPMStatus.HTTPM_NONE;
            try
            {
                tpm_status = _GetTPMStatus();
            }
            catch (EntryPointNotFoundException)
            {
                tpm_status = TPMStatus.HTTPM_NONE;
            }
            catch
            {
                tpm_status = TPMStatus.HTTPM_NONE;
            }
            return tpm_status;
        }

        public static string GetBaseDir()
        {
            return GetInstalledDir(HT_ITEM_NAME.HT_SYSTEM_DIR);
        }

        public static string GetApDir()
        {
            return GetInstalledDir(HT_ITEM_NAME.HT_SYSTEM_DIR_BIN);
        }

        public static string Get32ApDir()
        {
            return GetInstalledDir(HT_ITEM_NAME.HT_SYSTEM_DIR_BIN_X86);
        }

        public static string Get64ApDir()
        {
            return GetInstalledDir(HT_ITEM_NAME.HT_SYSTEM_DIR_BIN_X64);
        }

        /// <summary>
        /// Ensures a trailing backslash so callers can append file names. For example, a stored
        /// "C:\Data" becomes "C:\Data\". An empty setting stays "", and a failed read also gives
        /// "".
        /// </summary>
        private static string GetInstalledDir(HT_ITEM_NAME itemName)
        {
            var BaseDir = "";
            var result = GetSetting(itemName, ref BaseDir);
            if (result == HT_Success)
            {
                if (BaseDir.Length >= 1 && !BaseDir.EndsWith("\\"))
                {
                    BaseDir += "\\";
                }

                return BaseDir;
            }
            return "";
        }

        /// <summary>
        /// Returns "" both on a failed read and for an empty stored value.
        /// </summary>
        public static string GetBaseSN()
        {
            var BaseSN = "";
            var result = GetSetting(HT_ITEM_NAME.HT_PRODUCT_SERIAL_NUM, ref BaseSN);
            if (result == HT_Success)
            {
                return BaseSN;
            }
            return "";
        }

        /// <summary>
        /// Returns 0 when the setting cannot be read, or its text is not a number from 0 to 65535.
        /// </summary>
        public static ushort GetStartPage()
        {
            ushort StartPage = 0;
            var ItemValue = "";
            const HT_ITEM_NAME HT_NAME = HT_ITEM_NAME.HT_MNGR_START_PAGE;
            var result = GetSetting(HT_NAME, ref ItemValue);
            if (result == HT_Success)
            {
                ushort.TryParse(ItemValue, out StartPage);
            }

            return StartPage;
        }

        /// <summary>
        /// Writes "1" without checking the native result and without a try block, so unlike most
        /// methods here a missing sysenv.dll throws to the caller.
        /// </summary>
        public static void ResetStartPage()
        {
            HT_WriteINIFileW((uint)HT_ITEM_NAME.HT_MNGR_START_PAGE, "1");
        }

        public static bool SetEnableFlag(bool EnableFlag)
        {
            try
            {
                // true is stored as "1" and false as "0". Any nonzero native result makes the
                // method return false.
                var newValue = EnableFlag ? "1" : "0";
                //Index: Plugin_ENABLE(1)
                var result = HT_WriteINIFileW(
                    (uint)HT_ITEM_NAME.HT_PROCESS_ENABLE_FLAG,
                    newValue);

                if (result == HT_Success)
                {
                    return true;
                }

                //註冊Plugin狀態失敗
                return false;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsGuest()
        {
            // The answer depends only on the flag written back. It starts at 0, so unless the
            // native call sets it nonzero the user is reported as not a guest.
            uint isGuest = 0;
            HT_IsGuestsGroup(ref isGuest);
            if (isGuest == 0)
            {
                return false; // not guest
            }
            return true;
        }

        /// <summary>
        ///     Launch eDataSecurity application
        /// </summary>
        /// <param name="SystemPath"></param>
        /// <param name="Handle"></param>
        /// <param name="ApFileName"></param>
        /// <param name="Arguments"></param>
        /// <returns></returns>
        public static bool Run_eDS_Ap(string SystemPath, IntPtr Handle, string ApFileName, string Arguments)
        {
            // check eManager is in use or not
            if (ApFinder.CheckEDSAllApRunning(Handle, ApFinder.CheckEnum.ShowErr | ApFinder.CheckEnum.FES | ApFinder.CheckEnum.ManageRegistry |
                                                      ApFinder.CheckEnum.Manage))
            {
                // Returns before any file check or launch. The CheckEnum flags are combined
                // bitwise into one argument for ApFinder.
                return false;
            }

            // SystemPath must already end with a separator, as GetInstalledDir guarantees. For
            // example, "C:\Data\bin\" plus the file name gives the full path.
            var apPath = SystemPath + ApFileName;

            // check the file is exists or not
            if (!File.Exists(apPath))
            {
                PluginException.ShowErrMsg(Handle, PluginException.MsgMap.REBOOT_AND_REINATALL,
                    PluginException.ErrType.FileNotExists); // AP整合安裝有誤
                return false;
            }

            // try to launch eDataSecurity AP
            try
            {
                var AppRun = new Process();
                AppRun.StartInfo.Arguments = Arguments;
                AppRun.StartInfo.FileName = apPath;

                // Process.Start returns false when no new process was started. That case shows the
                // ProcessStart error with message code 0, which is MsgMap.RESTART.
                if (!AppRun.Start())
                {
                    PluginException.ShowErrMsg(Handle, 0,
                        (uint)PluginException.ErrType.ProcessStart);
                    return false;
                }
                // 關閉 ETFWindow
                PlatformInvoke.CloseETFWindow();

                // The ETF window is closed only after a successful start.
                return true;
            }
            catch (Win32Exception)
            {
                //user fails to launch eManager by using UAC
                return false;
            }
            catch
            {
                // A Win32Exception, caught above, fails silently. Every other launch exception
                // shows the same ProcessStart error as a false Start result.
                PluginException.ShowErrMsg(Handle, 0,
                    (uint)PluginException.ErrType.ProcessStart);
                return false;
            }
        }

        public static void Visit_egisWebSite()
        {
            try
            {
                // Opens the fixed address with the shell's default handler. Failures are swallowed
                // and nothing is returned.
                Process.Start("http://www.vendor.example/"); //launch the default browser
            }
            catch
            {
            }
        }


        /// <summary>
        /// The out strings are set only when the native call succeeds. The raw native code is
        /// returned, so values other than 0 and 1 can pass through to the caller.
        /// </summary>
        public static uint GetLSPWLTime(ref string lastUseTime, ref string lastChangeTime)
        {
            try
            {
                // This import is marshalled as ANSI, unlike the Unicode imports around it. The
                // 4096-character buffers are its fixed capacity.
                var lastUse = new StringBuilder(4096);
                var lastChange = new StringBuilder(4096);

                var result = HT_GetLastSPWLogTime(lastUse, lastChange);
                if (result == HT_Success)
                {
                    lastUseTime = lastUse.ToString();
                    lastChangeTime = lastChange.ToString();
                }
                return result;
            }
            catch
            {
                return HT_Error;
            }
        }


        /// <summary>
        /// The native call returns nothing, so only an exception is treated as failure and yields
        /// "EN". ShowINIError and OpenOnlineHelp both branch on this code.
        /// </summary>
        public static string GetSysDefLang()
        {
            try
            {
                var language = new StringBuilder(64);

                HT_GetUserDefaultLangStringW(language);

                return language.ToString();
            }
            catch
            {
                return "EN";
            }
        }

        public static bool IsINIFileExists()
        {
            try
            {
                // The native check is always asked about language argument 0. An exception from
                // the call yields true, not false.
                return HT_IsLangINIFileExistsEX(0) == true;
            }
            catch
            {
                return true;
            }
        }

        public static string GetPSDFilePath()
        {
            try
            {
                // Returns whatever text ends up in the buffer, regardless of the native return
                // code, and "" when the buffer is empty or the call throws. IsPSDFilePathExist is
                // the form that checks the return code.
                var itemValue = new StringBuilder(MAX_ITEM_VALUE_LEN);
                HT_GetPSDDiskFilePathW(itemValue);
                return itemValue.Length > 0 ? itemValue.ToString() : "";
            }
            catch
            {
                return "";
            }
        }

        // Launch windows help center

        public static bool OpenOnlineHelp(string OnlineHelpTopic)
        {
            try
            {
                var HelpDir = GetBaseDir();
                var sysLang = GetSysDefLang();
                // For example, with a base directory of "C:\Data\" and language "FR", this gives
                // "C:\Data\help\eDataSecurity_FR.chm".
                var helpPath = HelpDir + "help\\eDataSecurity_" + sysLang + ".chm";
                //if the specific licalization CHM file doesn't exist, try EnUs version
                if (!File.Exists(helpPath))
                {
                    helpPath = HelpDir + "help\\eDataSecurity_EN.chm";
                    if (File.Exists(helpPath) == false)
                    {
                        // Only when both the localized file and the EN file are missing does the
                        // INI-style installation error appear.
                        PluginException.ShowINIError();
                        return false;
                    }
                }

                // 開啟說明主題
                Help.ShowHelp(null, helpPath, HelpNavigator.Topic, OnlineHelpTopic);
                Thread.Sleep(500);
                return true;
            }
            catch
            {
                // Any exception, from building the path or from Help.ShowHelp, is reported as the
                // LaunchHelp error with message code 0.
                PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.LaunchHelp);
                return false;
            }
        }

        /// <summary>
        ///     Execute encryption.exe
        /// </summary>
        public static void FirstSetup()
        {
            try
            {
                // If the 32-bit directory setting cannot be read, Get32ApDir gives "", and the
                // path falls back to the bare file name relative to the current directory.
                var FirstSetupPath = Get32ApDir() + FirstSetupInvokeAp;

                // check the setup file exists or not
                if (File.Exists(FirstSetupPath))
                {
                    var Invoke = new Process();
                    Invoke.StartInfo.FileName = FirstSetupPath;
                    // The process is created directly from the file path, not through the shell.
                    // Start is not awaited, so setup runs independently of this call.
                    Invoke.StartInfo.UseShellExecute = false;
                    Invoke.Start();
                }
                else
                {
                    PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.REBOOT_AND_REINATALL,
                        PluginException.ErrType.FirstSetup); // AP整合安裝有誤
                }
            }
            catch
            {
                // A missing file and any launch exception show the same REBOOT_AND_REINATALL /
                // FirstSetup error.
                PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.REBOOT_AND_REINATALL,
                    PluginException.ErrType.FirstSetup); // AP整合安裝有誤
            }
        }

        /// <summary>
        /// The native status is a combination of bits. For example, 0x15 means INSTALLED |
        /// PLATFORM_INITIALIZED | ENABLED; test individual flags with a bitwise AND.
        /// </summary>
        [Flags]
        public enum TPMStatus
        {
            HTTPM_NONE = 0x00000000,
            HTTPM_INSTALLED = 0x00000001,
            HTTPM_WITH_TPM = 0x00000002,
            HTTPM_PLATFORM_INITIALIZED = 0x00000004,
            HTTPM_USER_INITIALIZED = 0x00000008,
            HTTPM_ENABLED = 0x00000010,
            HTTPM_SYSTEMKEY_AVAILABLE = 0x00000020
        }

        /// <summary>
        /// Values are sent as uint indices to HT_ReadINIFileW and HT_WriteINIFileW. Members without
        /// an explicit value count up from 0, so HT_SYSTEM_DIR is 2 and HT_FIRST_SETUP is 4.
        /// Inserting or reordering a member changes which setting every later name reads.
        /// </summary>
        public enum HT_ITEM_NAME : uint
        {
            // 依編寫先後順序
            HT_ENCRYPTION_STRENGTH = 0x0,

            HT_PROCESS_ENABLE_FLAG,

            HT_SYSTEM_DIR,

            HT_TEMP_DIR,

            HT_FIRST_SETUP,

            HT_MSN_ENABLE_FLAG,

            HT_SCAN_FILES_COMPLETE_FLAG,

            HT_ENCRYPTION_FOLDER_BANNER,

            HT_PRODUCT_VERSION,

            HT_PRODUCT_SERIAL_NUM,

            HT_PROGRESS_PACE_COEFFICIEN,

            HT_LOGIN_ALERT_DISPLAY_FLAG,

            HT_MSN_VERSION,

            HT_PSD_FILE_PATH,

            HT_EDS_LOADER_RUN,

            HT_EDS_SETUP_PSD_CAPACITY_RUN,

            HT_SETUP_PSD_CAPACITY_STATUS_FLAG,

            HT_GDS_BLACKLIST,

            HT_PSD_STATUS_CACHE,

            HT_ENC_WITH_TPM,

            HT_EDS_LOADER_STATUS,

            HT_PSD_SERIAL_NUM,
            HT_ADMIN_OP_REPEAT_TIMES,
            HT_ALRIRIO_MACHINE_TYPE,
            HT_PSD_TIMEOUT,
            HT_PSD_LETTER,
            HT_PSD_CAPACITY,
            HT_PSD_USED_SPACE,
            HT_OPTION_PACK_REGISTER_STATUS,
            HT_FIREWALL_AUTHORIZED_APPS_LIST,
            HT_ETF_NOTIFY_FLAG,
            HT_MSN_DLG_ENABLE_FLAG,
            HT_YAHOO_FILE_ENABLE_FLAG,
            HT_YAHOO_DLG_ENABLE_FLAG,
            HT_MSN_SUPPORT_VERSION,
            HT_IM_ENABLE,
            HT_WEB_MAIL_ENABLE,
            HT_WIN_MAIL_ENABLE,
            HT_DTS_ENABLE,
            HT_LAST_IM_ENABLE_STATUS,
            HT_LAST_WEB_MAIL_ENABLE_STATUS,
            HT_LAST_WIN_MAIL_ENABLE_STATUS,
            HT_LAST_DTS_ENABLE_STATUS,
            HT_MSN_LOGGED_STATUS,
            HT_ALRIRIO_ALL_LANGUAGE,
            HT_SYSTEM_DIR_BIN,
            HT_SYSTEM_DIR_BIN_X86,
            HT_SYSTEM_DIR_BIN_X64,
            /// <summary>
            /// The implicit run ends with HT_SYSTEM_DIR_BIN_X64 at 47. This member is pinned at
            /// 0x4F (79), so its value stays fixed even if members are added before it.
            /// </summary>
            HT_MNGR_START_PAGE = 0x4F
        }
    }
}
