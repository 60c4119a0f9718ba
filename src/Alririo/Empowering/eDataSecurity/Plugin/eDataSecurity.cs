/*
 * Wraps native settings, status and TPM calls in sysenv.dll and ADMIN_CLASS_LIB.dll in static
 * helpers that turn native return codes and thrown exceptions into plain bool, string or code
 * results. Settings are read by HT_ITEM_NAME through GetSetting into a fixed buffer.
 * GetInstalledDir, GetBaseSN, IsFirstRun and IsEncWithTPM build on GetSetting, and IsKeyStoreExist
 * and Run_eDS_Ap build on GetInstalledDir. Status queries compare native numeric codes with the
 * positions of the status enums. Each helper picks its own fallback on failure, mostly false or an
 * empty string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.AccessControl;
using System.Security.Principal;


namespace Alririo.Empowering.eDataSecurity.Plugin
{
	internal sealed class eDataSecurity
	{
        /// <summary>
        /// Native calls report 0 for success, and the helpers below return and compare against
        /// these two values throughout.
        /// </summary>
        public const uint HT_Success = 0;
        public const uint HT_Error = 1;
        /// <summary>
        /// Compared as uint with the code from HT_QueryPSDStatusAsStartup, so each member's value
        /// is its position from 0, and reordering the members changes what IsCCSPInProgress
        /// detects.
        /// </summary>
        public enum HT_PSD_STATUS : uint
        {
            HT_PSD_UNMOUNT,
            HT_PSD_HIDE,
            HT_PSD_MOUNT,
            HT_CNG_SUPWD_RUN,
            HT_CNG_SUPWD_WITH_TPM_RUN,
            HT_CNG_SUPWD_WITHOUT_TPM_RUN,
        }
        /// <summary>
        /// Stages from HT_QueryCCPSDStatus, numbered 0 to 11 by position; IsCCPSDInProgress treats
        /// every value except the first and the last as in progress.
        /// </summary>
        public enum HT_CCPSD_STATUS : uint
        {
            HT_CCPSD_START,
            HT_CCPSD_CREATE_TEMP,
            HT_CCPSD_CREATE_TEMP_END,
            HT_CCPSD_MAKE_FILE_LST_INIT,
            HT_CCPSD_MAKE_FILE_LST_DONE,
            HT_CCPSD_COPY,
            HT_CCPSD_COPY_END,
            HT_CCPSD_VERIFY_FILES_INIT,
            HT_CCPSD_VERIFY_FILES_DONE,
            HT_CCPSD_MOUNT_NEW_PSD_INIT,
            HT_CCPSD_MOUNT_NEW_PSD_DONE,
            HT_CCPSD_END,
        }
        /// <summary>
        /// Passed as a uint index to HT_ReadINIFileW and HT_WriteINIFileW, so each member's
        /// position is its item number and inserting a member shifts every later one.
        /// </summary>
        public enum HT_ITEM_NAME : uint
        {
            /// <summary>
            /// ht_core_32g.dll 32bytes
            /// ht_core_64g.dll 64bytes
            /// </summary>
            HT_ENCRYPTION_STRENGTH,
            /// <summary>
            /// 0 or 1
            /// </summary>
            HT_PROCESS_ENABLE_FLAG,
            /// <summary>
            /// ex C:\Program Files\Alririo eDataSecurity Management\ 256bytes
            /// </summary>
            HT_SYSTEM_DIR,
            HT_TEMP_DIR,
            /// <summary>
            /// 1 - first time setup
            /// 0 - not first time setup
            /// </summary>
            HT_FIRST_SETUP,
            HT_MSN_ENABLE_FLAG,
            HT_SCAN_FILES_COMPLETE_FLAG,
            HT_ENCRYPTION_FOLDER_BANNER, //128bytes
            /// <summary>
            /// 2.00.2002 256bytes
            /// </summary>
            HT_PRODUCT_VERSION,
            HT_PRODUCT_SERIAL_NUM, //256bytes
            /// <summary>
            /// 2
            /// </summary>
            HT_PROGRESS_PACE_COEFFICIEN,
            HT_LOGIN_ALERT_DISPLAY_FLAG,
            HT_MSN_VERSION,
            /// <summary>
            /// ex "\sg" 4096bytes
            /// </summary>
            HT_PSD_FILE_PATH,
            /// <summary>
            /// 0: not running "eDataSecurity_loader.exe"
            /// 1: running "eDataSecurity_loader.exe"
            /// </summary>
            HT_EDS_LOADER_RUN,
            HT_EDS_SETUP_PSD_CAPACITY_RUN,
            /// <summary>
            /// 0: Fail
            /// 1: success
            /// </summary>
            HT_SETUP_PSD_CAPACITY_STATUS_FLAG,
            /// <summary>
            /// Generic Digital Security blacklist
            /// </summary>
            HT_GDS_BLACKLIST,
            HT_PSD_STATUS_CACHE,
            HT_ENC_WITH_TPM,
            HT_EDS_LOADER_STATUS,
            HT_PSD_SERIAL_NUM,
            HT_ADMIN_OP_REPEAT_TIMES,
            HT_ALRIRIO_MACHINE_TYPE,
            HT_PSD_TIMEOUT,
            HT_PSD_LETTER,
            /// <summary>
            /// 4 byst
            /// </summary>
            HT_PSD_CAPACITY,
            /// <summary>
            /// 4 bytes
            /// </summary>
            HT_PSD_USED_SPACE
        };
        //-----Dll Import-----//

        [DllImport("sysenv.dll", EntryPoint="HT_IsLangINIFileExistsEX", CharSet=CharSet.Unicode)]
        private static extern bool HT_IsLangINIFileExistsEX(uint lang);

        /// <summary>
        /// Uses Ansi marshalling, so the two buffers receive narrow-character text, unlike the
        /// Unicode entry points around it.
        /// </summary>
        [DllImport("sysenv.dll", EntryPoint = "HT_GetLastSPWLogTime", CharSet = CharSet.Ansi, ExactSpelling = false, SetLastError = false)]
        private static extern uint HT_GetLastSPWLogTime(StringBuilder lastUseTime, StringBuilder lastChangeTime);

        [DllImport("sysenv.dll", EntryPoint = "HT_QueryPSDStatusAsStartup", CharSet = CharSet.Unicode, ExactSpelling = false, SetLastError = false)]
        private static extern uint HT_QueryPSDStatusAsStartup(ref uint psdStartupStatus);
    
        [DllImport("sysenv.dll", EntryPoint="HT_QueryCCPSDStatus", CharSet = CharSet.Unicode, ExactSpelling = false, SetLastError = false)]
        private static extern uint HT_QueryCCPSDStatus(ref uint ccpsdStatus);
        
        
        [DllImport("sysenv.dll", EntryPoint="HT_GetPSDDiskFilePathW", CharSet=CharSet.Unicode)]
        private static extern uint HT_GetPSDDiskFilePathW(StringBuilder filePath);

        [DllImport("sysenv.dll", EntryPoint = "HT_WriteINIFileW", CharSet = CharSet.Unicode, ExactSpelling  = false, SetLastError = false)]
        private static extern uint HT_WriteINIFileW(uint itemName, string itemValue);

        [DllImport("sysenv.dll", EntryPoint="HT_GetUserDefaultLangStringW", CharSet=CharSet.Unicode)]
        private static extern void HT_GetUserDefaultLangStringW(StringBuilder LangIDW);
                
        /// <summary>
        /// itemValueLen carries the buffer capacity in; GetSetting does not read it afterwards.
        /// </summary>
        [DllImport("sysenv.dll", EntryPoint = "HT_ReadINIFileW", CharSet = CharSet.Unicode, ExactSpelling = false, SetLastError = false)]
        private static extern uint HT_ReadINIFileW(uint itemName, StringBuilder itemValue, ref int itemValueLen);

        /// <summary>
        /// No EntryPoint is given, so the DLL is searched for the method name itself.
        /// </summary>
        [DllImport("ADMIN_CLASS_LIB.dll", CharSet = CharSet.Unicode, ExactSpelling = false, SetLastError = false)]
        private static extern bool TPMPluginExamination();

        [DllImport("ADMIN_CLASS_LIB.dll", EntryPoint = "IsTPMReady", CharSet = CharSet.Unicode, ExactSpelling = false, SetLastError = false)]
        private static extern bool _IsTPMReady();

        /// <summary>
        /// Buffer capacity in characters for native string results; GetLSPWLTime uses 16 times
        /// this, which is 4096.
        /// </summary>
        public const int MAX_ITEM_VALUE_LEN = 256;

        /// <summary>
        /// Returns 0 and sets ItemValue only on success; on a native error or an exception it
        /// returns 1 and leaves ItemValue as passed in, which is why callers start it as an empty
        /// string.
        /// </summary>
        public static uint GetSetting(HT_ITEM_NAME ItemName, ref string ItemValue)
        {
            try
            {
                StringBuilder SBItemValue = new StringBuilder(MAX_ITEM_VALUE_LEN);
                int ItemValueLen = MAX_ITEM_VALUE_LEN;
                uint ret = HT_ReadINIFileW((uint)ItemName, SBItemValue, ref ItemValueLen);
                if (ret != HT_Success)
                    return HT_Error;
                ItemValue = SBItemValue.ToString();
                return HT_Success;
            }
            catch
            {
                return HT_Error;
            }
        }

        /// <summary>
        /// Looks for eDataSecurity.dat in the installed directory; if that directory cannot be
        /// read, GetInstalledDir gives "" and the check uses a path relative to the current
        /// directory.
        /// </summary>
        public static bool IsKeyStoreExist()
        {
            try
            {
                string Dir = GetInstalledDir();
                string DatFile = Dir + "eDataSecurity.dat";
                return File.Exists(DatFile);
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns false only when HT_FIRST_SETUP reads exactly "1"; a failed read, "0", an empty
        /// string, any other value or an exception all return true.
        /// </summary>
        public static bool IsFirstRun()
        {
            try
            {
                string firstRun = "";
                uint ret = GetSetting(HT_ITEM_NAME.HT_FIRST_SETUP, ref firstRun);
                if (ret == HT_Error)
                {
                    return true;
                }
                if (firstRun == "0")
                {
                    return true;
                }
                else if (firstRun == "1")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// True for any stage strictly between HT_CCPSD_START and HT_CCPSD_END, for example 5
        /// (HT_CCPSD_COPY); a native error or an exception gives false.
        /// </summary>
        public static bool IsCCPSDInProgress()
        {
            try
            {
                uint ccpsdStatus = 0;
                uint ret = HT_QueryCCPSDStatus(ref ccpsdStatus);
                if (ret != HT_Success)
                {
                    return false;
                }
                else
                {
                    if ((ccpsdStatus != (uint)HT_CCPSD_STATUS.HT_CCPSD_END) &&
                        (ccpsdStatus != (uint)HT_CCPSD_STATUS.HT_CCPSD_START))
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True only while the startup status is one of the three HT_CNG_SUPWD codes, values 3, 4
        /// or 5; unmounted, hidden, mounted, a native error or an exception all give false.
        /// </summary>
        public static bool IsCCSPInProgress()
        {
            try
            {
                uint psdStartupStatus = 0;
                uint ret = HT_QueryPSDStatusAsStartup(ref psdStartupStatus);
                if (ret != HT_Success)
                {
                    return false;
                }
                else
                {
                    if (psdStartupStatus == (uint)HT_PSD_STATUS.HT_CNG_SUPWD_RUN)
                    {
                        return true;
                    }
                    else if (psdStartupStatus == (uint)HT_PSD_STATUS.HT_CNG_SUPWD_WITH_TPM_RUN)
                    {
                        return true;
                    }
                    else if (psdStartupStatus == (uint)HT_PSD_STATUS.HT_CNG_SUPWD_WITHOUT_TPM_RUN)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True only when the native call returns 0 and writes a non-empty path into the buffer.
        /// </summary>
        public static bool IsPSDFilePathExist()
        {
            try
            {
                StringBuilder pathName = new StringBuilder(MAX_ITEM_VALUE_LEN);
                uint ret = HT_GetPSDDiskFilePathW(pathName);
                if (ret != HT_Success)
                {
                    return false;
                }
                else
                {
                    if (pathName == null)
                    {
                        return false;
                    }
                    else
                    {
                        if (pathName.ToString().Length <= 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// EntryPointNotFoundException covers a library without the IsTPMReady export; a missing
        /// DLL or any other failure reaches the general catch, and every failure means not ready.
        /// </summary>
        public static bool IsTPMReady()
        {
            bool isReady = false;
            try
            {
                isReady = _IsTPMReady();
            }
            catch (EntryPointNotFoundException)
            {
                isReady = false;
            }
            catch
            {
                isReady = false;
            }
            return isReady;
        }

        /// <summary>
        /// Only the exact value "1" counts as encrypted with TPM, and a failed read gives false;
        /// there is no try block here because GetSetting catches its own exceptions.
        /// </summary>
        public static bool IsEncWithTPM()
        {
            string encWithTPM = "";
            if (GetSetting(HT_ITEM_NAME.HT_ENC_WITH_TPM, ref encWithTPM) == HT_Error)
            {
                return false;
            }
            else if (encWithTPM == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same pattern as IsTPMReady: any failure to call TPMPluginExamination gives
        /// false.
        /// </summary>
        public static bool IsTPMInitialAndEnable()
        {
            bool isReady = false;
            try
            {
                isReady = TPMPluginExamination();
            }
            catch (EntryPointNotFoundException)
            {
                isReady = false;
            }
            catch
            {
                isReady = false;
            }
            return isReady;
        }

        /// <summary>
        /// Adds a trailing backslash so callers can append file names directly, so "C:\App" becomes
        /// "C:\App\"; an empty value stays empty, and a failed read returns "".
        /// </summary>
        public static string GetInstalledDir()
        {
            string installedDir = "";
            uint ret = GetSetting(HT_ITEM_NAME.HT_SYSTEM_DIR, ref installedDir);
            if (ret == HT_Success)
            {
                if ((installedDir.Length >= 1) && (!installedDir.EndsWith("\\")))
                    installedDir = installedDir + '\\';
                return installedDir;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns "" when the serial number cannot be read; AboutForm shows the result as is after
        /// "SN:".
        /// </summary>
        public static string GetBaseSN()
        {
            string SN = "";
            uint ret = GetSetting(HT_ITEM_NAME.HT_PRODUCT_SERIAL_NUM, ref SN);
            if (ret == HT_Success)
            {
                return SN;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes "1" or "0" to HT_PROCESS_ENABLE_FLAG; returns true only when the native write
        /// reports success, and false on an error or an exception.
        /// </summary>
        public static bool SetEnableFlag(bool EnableFlag)
        {
            try
            {
                string ItemValue = EnableFlag ? "1" : "0";
                uint ret = HT_WriteINIFileW((uint)HT_ITEM_NAME.HT_PROCESS_ENABLE_FLAG, ItemValue);
                if (ret == HT_Success)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns without launching when ApFinder.CheckEDSAllApRunning returns true for the listed
        /// checks; otherwise it resolves ApFileName inside the installed directory and shows an
        /// error if that file does not exist.
        /// </summary>
        public static void Run_eDS_Ap(IntPtr Handle, string ApFileName, string Arguments)
        {
            if(ApFinder.CheckEDSAllApRunning(Handle, ApFinder.CheckEnum.ShowErr | ApFinder.CheckEnum.FES | ApFinder.CheckEnum.ManageRegistry | ApFinder.CheckEnum.Manage))
                return;

            string InstalledDir = GetInstalledDir();

            string ModulePath = InstalledDir + ApFileName;
            if (!File.Exists(ModulePath))
            {
                PluginException.ShowErrMsg(Handle, (int)PluginException.MsgMap.REBOOT_AND_REINATALL, (uint)PluginException.ErrType.FileNotExists);
                return;
            }

            try
            {
                Process MyProcess = new Process();
                MyProcess.StartInfo.Arguments = Arguments;
                MyProcess.StartInfo.FileName = ModulePath;
                // Start returns false when no new process was started; the error is shown, but
                // CloseETFWindow below still runs.
                if (!MyProcess.Start())
                {
                    PluginException.ShowErrMsg(Handle, 0, (uint)PluginException.ErrType.ProcessStart);
                }
                MyProcess.Dispose();

                // Reached after any Start call that did not throw, whether or not it reported a
                // new process.
                PlatformInvoke.CloseETFWindow();
            }
            catch (Win32Exception)
            {
            }
            catch
            {
                PluginException.ShowErrMsg(Handle, 0, (uint)PluginException.ErrType.ProcessStart);
            }
        }
        
        /// <summary>
        /// Any failure to open the site is ignored.
        /// </summary>
        public static void Visit_egisWebSite()
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both buffers hold up to 4096 characters; the output strings are set only on success, the
        /// native code is returned unchanged, and an exception gives 1.
        /// </summary>
        public static uint GetLSPWLTime(ref string lastUseTime, ref string lastChangeTime)
        {
            try
            {
                StringBuilder lastUseTimeSB = new StringBuilder(MAX_ITEM_VALUE_LEN * 16);
                StringBuilder lastChangeTimeSB = new StringBuilder(MAX_ITEM_VALUE_LEN * 16);
                uint ret = HT_GetLastSPWLogTime(lastUseTimeSB, lastChangeTimeSB);
                if (ret == HT_Success)
                {
                    lastUseTime = lastUseTimeSB.ToString();
                    lastChangeTime = lastChangeTimeSB.ToString();
                }
                return ret;
            }
            catch
            {
                return HT_Error;
            }
        }

        /// <summary>
        /// Falls back to "EN" only when the native call throws; if the call returns without writing
        /// anything, the result is an empty string.
        /// </summary>
        public static string GetSysDefLang()
        {
            try
            {
                StringBuilder SBLangID = new StringBuilder(64);
                HT_GetUserDefaultLangStringW(SBLangID);
                return SBLangID.ToString();
            }
            catch
            {
                return "EN";
            }
        }
        
        /// <summary>
        /// Passes 0 as the language argument; if the call throws, the file is treated as existing.
        /// </summary>
        public static bool IsINIFileExists()
        {
            try
            {
                return HT_IsLangINIFileExistsEX(0);
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Returns whatever path the native call wrote, whatever its return code, or "" when
        /// nothing was written or the call threw.
        /// </summary>
        public static string GetPSDFilePath()
        {
            try
            {
                StringBuilder pathName = new StringBuilder(MAX_ITEM_VALUE_LEN);
                HT_GetPSDDiskFilePathW(pathName);
                if (pathName.Length > 0)
                {
                    return pathName.ToString();
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
