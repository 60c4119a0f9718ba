/*
 * Reports whether related applications or a loader are active, so callers can hold off while they
 * run. IsRunning maps each AP flag to one or two process names and asks the OS for processes with
 * those names. CheckEDSAllApRunning combines the CheckEnum flags, IsRunning and two SysEnv
 * progress checks, and can show an error dialog. IsLoaderRunning instead probes for a named mutex.
 * Exceptions are mostly turned into a "running" answer.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;
using System.Security.AccessControl;

using Framework;
using Egis.eDataSecurity.Plugin;

namespace Egis.eDataSecurity.Plugin
{
    /// <summary>
    /// AP Finder is object to find which AP is running
    /// </summary>
    public sealed class ApFinder
    {
        /// <summary>
        /// Mutex probed by IsLoaderRunning; the Local\ prefix puts it in the current session's
        /// object namespace, so a holder in another session is not seen.
        /// </summary>
        private static string LoaderMutexName = @"Local\{940C17F2-C171-4e07-8E8F-D879B042D63D}";
        /// <summary>
        /// ShowErr only controls the dialog, so ShowErr alone checks nothing and returns false; All
        /// (0x0E) excludes it, so All | ShowErr is 0x0F.
        /// </summary>
        [System.Flags]
        public enum CheckEnum
        {
            ShowErr = 0x01,         // Show Error
            FES = 0x02,             // Check FES
            ManageRegistry = 0x04,  // Check Manage Registry
            Manage = 0x08,          // Check Manage
            BothManage = ManageRegistry | Manage,
            All = FES | ManageRegistry | Manage,
        }

        /// <summary>
        /// The FES check runs first and returns at once with its own message, so when it matches
        /// the manage checks and MANAGER_RUNNING message are skipped.
        /// </summary>
        public static bool CheckEDSAllApRunning(System.IntPtr Handle, CheckEnum ce)
        {
            try
            {
                if ((ce & CheckEnum.FES) != 0
                    && ApFinder.IsRunning(ApFinder.AP.FES_BOTH))
                {
                    if ((ce & CheckEnum.ShowErr) != 0)
                        PluginException.ShowErrMsg(IntPtr.Zero, PluginException.MsgMap.OTHER_AP_RUNNING, PluginException.ErrType.ApCheck);
                    return true;
                }

                // Both manage checks feed this one flag, so at most one MANAGER_RUNNING message is
                // shown however many sources report activity.
                bool isRunning = false;

                // Check Register Manage AP
                if ((ce & CheckEnum.ManageRegistry) != 0)
                {
                    if (Egis.eDataSecurity.Plugin.SysEnv.IsCCSPInProgress())
                        isRunning = true;
                    if (Egis.eDataSecurity.Plugin.SysEnv.IsCCPSDInProgress())
                        isRunning = true;
                }
                // Check Manage AP
                if ((ce & CheckEnum.Manage) != 0
                    && ApFinder.IsRunning(ApFinder.AP.CCPSD | ApFinder.AP.CSP | ApFinder.AP.RF | ApFinder.AP.SCPRF))
                    isRunning = true;

                if (isRunning && (ce & CheckEnum.ShowErr) != 0)
                    PluginException.ShowErrMsg(Handle, PluginException.MsgMap.MANAGER_RUNNING, PluginException.ErrType.ApCheck);

                return isRunning;
            }
            catch
            {
                // Any failure, from SysEnv or the dialog included, is reported as running.
                return true;
            }
        }

        /// <summary>
        /// Composite members are unions of single bits: CSP_ALL 0x000E = CSP | RF | SCPRF (CCPSD
        /// excluded), FES_BOTH 0x0060 = FES_ENCRYPTION | FES_DECRYPTION.
        /// </summary>
        [Flags]
        public enum AP
        {
            CCPSD = 0x0001,
            CSP = 0x0002,
            RF = 0x0004,
            SCPRF = 0x0008,
            CSP_ALL = 0x000E,
            FES_ENCRYPTION = 0x0020,
            FES_DECRYPTION = 0x0040,
            FES_BOTH = 0x0060,
            ALRIRIO_LAUNCHER = 0x0080,
            TBMNGR = 0x0100,
            INSTALL_HELP = 0x0200,
            MGR = 0x0400
        }
        /// <summary>
        /// Tests set flags in fixed order and returns true at the first whose process name has a
        /// live process; names omit ".exe" as GetProcessesByName expects. E.g. AP.CSP_ALL queries
        /// edscsp, edsrf, then edsscprf, stopping at a hit; AP value 0 returns false.
        /// </summary>
        public static bool IsRunning(AP ap)
        {
            try
            {
                if (((ap & AP.CCPSD) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("eds_ccpsd").Length != 0)
                    return true;

                if (((ap & AP.CSP) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("edscsp").Length != 0)
                    return true;

                if (((ap & AP.RF) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("edsrf").Length != 0)
                    return true;

                if (((ap & AP.SCPRF) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("edsscprf").Length != 0)
                    return true;

                if (((ap & AP.FES_ENCRYPTION) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("encryption").Length != 0)
                    return true;

                if (((ap & AP.FES_DECRYPTION) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("decryption").Length != 0)
                    return true;

                // The only flag backed by two process names; either counts.
                if (((ap & AP.ALRIRIO_LAUNCHER) != 0)
                    && (System.Diagnostics.Process.GetProcessesByName("Framework.Launcher").Length != 0
                       || System.Diagnostics.Process.GetProcessesByName("Alririo.Empowering.Framework.Supervisor").Length != 0))
                    return true;

                if (((ap & AP.TBMNGR) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("edstbmngr").Length != 0)
                    return true;

                if (((ap & AP.INSTALL_HELP) != 0)
                    && System.Diagnostics.Process.GetProcessesByName("edsnsthelper").Length != 0)
                    return true;

                if ((ap & AP.MGR) != 0
                    && System.Diagnostics.Process.GetProcessesByName("eDSMgr").Length != 0)
                    return true;

                return false;
            }
            catch (System.PlatformNotSupportedException)
            {
                // Every catch, the final bare one included, returns true.
                return true;
            }
            catch (System.ArgumentNullException)
            {
                return true;
            }
            catch (System.InvalidOperationException)
            {
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return true;
            }
            catch (System.ArgumentException)
            {
                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Is eds loader running
        /// </summary>
        /// <returns></returns>
        public static bool IsLoaderRunning()
        {
            // OpenExisting throws when no process has created the mutex, and the bare catch turns
            // that into false. The using block releases the handle, so this only observes
            // existence and never acquires the mutex.
            try
            {
                using (Mutex m = System.Threading.Mutex.OpenExisting(LoaderMutexName, System.Security.AccessControl.MutexRights.Modify | System.Security.AccessControl.MutexRights.ReadPermissions))
                {
                    if (null != m)
                    {
                        return true;
                    }
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // eds loader mutex exists, but access denied.
                // we view it as running
                return true;
            }
            catch
            {
            }

            return false;
        }
    }
}
