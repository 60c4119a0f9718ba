/*
 * Decides whether suite tools are active, mostly by looking for processes with fixed names on the
 * local machine. IsRunning walks the AP flags it is given in a fixed order and returns on the
 * first process found. CheckEDSAllApRunning combines IsRunning with two registry-based progress
 * checks, chosen by CheckEnum flags, and can show an error dialog through PluginException. Both
 * methods return true when anything throws, so a failed check reads the same as a running tool.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// Check AP
    /// </summary>
    sealed class ApFinder
    {
        /// <summary>
        /// Be configured with the Flags attribute to indicate the EDS applications to look for
        /// </summary>
        [FlagsAttribute]
        public enum AP
        {
            CCPSD = 0x0001,
            CSP = 0x0002,
            RF = 0x0004,
            SCPRF = 0x0008,
            /// <summary>
            /// Composite mask: 0x2 | 0x4 | 0x8 = 0xE, so CSP, RF and SCPRF together.
            /// </summary>
            CSP_ALL = 0x000E,
            LOADER = 0x0010,
            FES_ENCRYPTION = 0x0020,
            FES_DECRYPTION = 0x0040,
            /// <summary>
            /// Composite mask: 0x20 | 0x40 = 0x60, so encryption and decryption together.
            /// </summary>
            FES_BOTH = 0x0060,
            ALRIRIO_LAUNCHER = 0x0080,
            TBMNGR = 0x0100
        };

        /// <summary>
        /// Be configured with the Flags attribute to indicate which checks are made
        /// </summary>
        [FlagsAttribute]
        public enum CheckEnum
        {
            /// <summary>
            /// Only controls whether a dialog is shown; it selects no check by itself.
            /// </summary>
            ShowErr = 0x0001,
            FES = 0x0002,
            ManageRegistry = 0x0004,
            Manage = 0x0008,
            /// <summary>
            /// 0x4 | 0x8 = 0xC, so both the registry and the process checks for the management
            /// tools.
            /// </summary>
            BothManage = 0x000C,
            /// <summary>
            /// 0x2 | 0x4 | 0x8 = 0xE covers every check but not ShowErr, so All alone shows no
            /// dialog.
            /// </summary>
            All = 0x000E,
        };

        /// <summary>
        /// Check all EDS AP are running or not 
        /// </summary>
        /// <param name="Handle">show error msg need to use</param>
        /// <param name="ce">command line AP select enum</param>
        /// <returns>Whether the csp ap and ccpsd ap and Rf ap are running</returns>
        public static bool CheckEDSAllApRunning(System.IntPtr Handle, CheckEnum ce)
        {
            try
            {
                if ((ce & CheckEnum.FES) != 0)
                {
                    // A running encryption or decryption tool returns at once, with its own
                    // message when ShowErr is set.
                    if (IsRunning(AP.FES_BOTH))
                    {
                        //If execute "edss", show error msg and return true
                        if ((ce & CheckEnum.ShowErr) != 0)
                        {
                            PluginException.ShowErrMsg(Handle, (int)PluginException.MsgMap.OTHER_AP_RUNNING, (uint)PluginException.ErrType.ApCheck);
                        }
                        return true;
                    }
                }

                // Any later source can set this, and once true it stays true, so the registry and
                // process checks combine as an OR.
                bool isRunning = false;

                if ((ce & CheckEnum.ManageRegistry) != 0)
                {
                    //Check CSP in RunOnce key 
                    if (eDataSecurity.IsCCSPInProgress())
                    {
                        isRunning = true;
                    }

                    //Check CCPSD in RunOnce key 
                    if (eDataSecurity.IsCCPSDInProgress())
                    {
                        isRunning = true;
                    }
                }

                if ((ce & CheckEnum.Manage) != 0)
                {
                    // 0x1 | 0x2 | 0x4 | 0x8 = 0xF; the loader, launcher and TBMNGR processes are
                    // not part of this check.
                    if (IsRunning(AP.CCPSD | AP.CSP | AP.RF | AP.SCPRF))
                    {
                        isRunning = true;
                    }
                }

                // One dialog covers every source, so the user is not told which check matched.
                if(isRunning && (ce & CheckEnum.ShowErr) != 0)
                {
                        PluginException.ShowErrMsg(Handle, (int)PluginException.MsgMap.MANAGER_RUNNING, (uint)PluginException.ErrType.ApCheck);
                }
                return isRunning;
            }
            catch
            {
                // Any exception, including one raised while showing the dialog, reports the tools
                // as running.
                return true;
            }
        }


        /// <summary>
        /// Judge one AP is run or not
        /// </summary>
        /// <param name="ap">AP enum</param>
        /// <returns>the AP is run or not</returns>
        public static bool IsRunning(AP ap)
        {
            try
            {
                // Each set flag triggers a lookup by process name without extension; for FES_BOTH,
                // encryption is checked first and decryption only if no encryption process exists.
                if ((ap & AP.CCPSD) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("eds_ccpsd");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.CSP) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("edscsp");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.RF) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("edsrf");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.SCPRF) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("edsscprf");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.LOADER) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("edsloader");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.FES_ENCRYPTION) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("encryption");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.FES_DECRYPTION) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("decryption");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.ALRIRIO_LAUNCHER) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("Alririo.Empowering.Framework.Supervisor");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }
                if ((ap & AP.TBMNGR) != 0)
                {
                    Process[] Processes = Process.GetProcessesByName("edstbmngr");

                    if (Processes.Length != 0)
                    {
                        return true;
                    }
                }

                // Reached only when no requested process exists, including when ap is zero and no
                // branch runs.
                return false;
            }
            catch(PlatformNotSupportedException)
            {
                // Each catch returns true; ArgumentNullException must come before
                // ArgumentException because it derives from it, and the final bare catch covers
                // every other exception.
                return true;
            }
            catch(ArgumentNullException)
            {
                return true;
            }
            catch(InvalidOperationException)
            {
                return true;
            }
            catch(System.ComponentModel.Win32Exception)
            {
                return true;
            }
            catch (ArgumentException)
            {
                return true;
            }
            catch
            {
                return true;
            }
        }
    }
}
