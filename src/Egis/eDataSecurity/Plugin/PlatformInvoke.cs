/*
 * Finds other top-level windows by exact title or class name through user32 FindWindow, and then
 * drives them. It brings the management window to the front, asks a companion window to open or
 * close, and resizes, maximizes or closes the "HH Parent" help window. Every member is static, and
 * each call looks its window up again, so no handle is kept between calls. The open, show and
 * close requests all go through PostMessageToETF, which picks the target title from the ETFModel
 * series.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EDS.Windows.Forms;
using Framework.PluginInterface;

namespace Egis.eDataSecurity.Plugin
{
    public sealed class PlatformInvoke
    {
        #region Private Features
        /// <summary>
        /// These titles are compared whole by FindWindow, so a target caption that differs in any
        /// character makes the lookup return IntPtr.Zero.
        /// </summary>
        static string eDSWindowsName = "Alririo eDataSecurity Management";
        public static string MsgWinTitle = "Egis.eDataSecurity.MsgProcWin";
        static string ALRIRIO_WINDOW_NAME = "Alririo Empowering Technology";
        /// <summary>
        /// The plugin ID is wrapped once as an IntPtr because it travels as wParam in every posted
        /// open or close request.
        /// </summary>
        static IntPtr eDSPluginID = new IntPtr(eDSMsg.PluginID);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true, EntryPoint = "FindWindow", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string className, string windowName);
        #endregion Private Features

        #region Public Function

        /// <summary>
        /// Returns true as soon as a window with the exact management title exists. The result does
        /// not say whether SetForegroundWindow succeeded.
        /// </summary>
        public static bool Invoke_eDSWindows()
        {
            IntPtr hwnd = FindWindow(null, eDSWindowsName);
            if (hwnd != IntPtr.Zero)
            {
                SetForegroundWindow(hwnd);
                return true;
            }
            return false;
        }
        public static void OpenETFWindow()
        {
            try
            {
                // On the v30 series no message is posted; eDSMgr.exe is started from the base
                // directory instead. Any exception from either path is swallowed.
                if (ETFModel.GetSeries == Egis.eDataSecurity.Plugin.IETFModel.Series.v30)
                {
                    SysEnv.Run_eDS_Ap(SysEnv.GetBaseDir(), IntPtr.Zero, "eDSMgr.exe", "");
                    return;
                }
                // ETFOpenID (WM_USER + 1283) asks for the window to be shown, and ETFCloseID in
                // CloseETFWindow asks for it to be closed. The plugin ID goes in wParam.
                PostMessageToETF(eDSMsg.ETFOpenID, eDSPluginID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Posts the same open request as OpenETFWindow but with no v30 launch path, and it does
        /// not catch exceptions.
        /// </summary>
        public static void ShowETFWindow()
        {
            PostMessageToETF(eDSMsg.ETFOpenID, eDSPluginID);
        }
        public static void CloseETFWindow()
        {
            try
            {
                PostMessageToETF(eDSMsg.ETFCloseID, eDSPluginID);
            }
            catch { }
        }
        /// <summary>
        /// The series decides which window gets the message: on v30 it is the one titled
        /// MsgWinTitle, otherwise the ALRIRIO_WINDOW_NAME window. PostMessage returns without
        /// waiting for the target to handle the request.
        /// </summary>
        static void PostMessageToETF(int Msg, IntPtr PluginID)
        {
            IntPtr ETFWnd = IntPtr.Zero;
            if (ETFModel.GetSeries == Egis.eDataSecurity.Plugin.IETFModel.Series.v30)
            {
                ETFWnd = FindWindow(null, PlatformInvoke.MsgWinTitle);
            }
            else
            {
                ETFWnd = FindWindow(null, ALRIRIO_WINDOW_NAME);
            }
            PostMessage(ETFWnd, Msg, PluginID, IntPtr.Zero);
        }
        #endregion Public Function

        #region Private Function
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern bool PostMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImportAttribute("user32.dll", CharSet = CharSet.Unicode)]
        static extern bool AllowSetForegroundWindow(int dwProcessId);

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetForegroundWindow(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = CharSet.Unicode)]
        static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        #endregion Private Function

        /// <summary>
        /// Centres the help window at half the primary screen's size. For example, 1920x1080 gives
        /// x=480, y=270, width 960 and height 540.
        /// </summary>
        public static void SetOnlineHelpSize()
        {
            try
            {
                IntPtr hH = FindWindow("HH Parent", null);
                if (IntPtr.Zero != hH)
                {
                    int sreenWidth, sreenHeigth;
                    sreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                    sreenHeigth = Screen.PrimaryScreen.Bounds.Height;
                    CPlatformInvoke.MoveWindow(hH, sreenWidth / 4, sreenHeigth / 4, sreenWidth / 2, sreenHeigth / 2, true);
                }
            }
            catch
            {
            }
        }

        public static void SetOnlineHelpWindowsMaximize()
        {
            try
            {
                const int SW_MAXIMIZE = 0x03;
                IntPtr hH = FindWindow("HH Parent", null);
                if (IntPtr.Zero != hH)
                {
                    ShowWindow(hH, SW_MAXIMIZE);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends WM_SYSCOMMAND with SC_CLOSE, as if Close had been chosen from the window's system
        /// menu. SendMessage waits until the help window has handled it.
        /// </summary>
        public static void CloseOnlineHelp()
        {
            IntPtr hH = FindWindow("HH Parent", null);
            if (hH != IntPtr.Zero)
            {
                int SC_Close = 0xF060;
                SendMessage(hH, 0x0112, new IntPtr(SC_Close), IntPtr.Zero);
            }
        }
    }
}
