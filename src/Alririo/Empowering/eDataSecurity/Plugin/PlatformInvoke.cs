/*
 * Wraps the Win32 window-messaging and shell calls the plugin uses to reach other processes, which
 * it finds by exact window title. Notify_eDSLoader finds the loader window, lets any process take
 * the foreground, then sends or posts a message offset from WM_USER. OpenETFWindow and
 * CloseETFWindow post plugin-ID messages to the host window, and Invoke_eDSWindows brings the
 * management window forward. ShellExecute starts a file only once it exists. Failures are either
 * shown through PluginException.ShowErrMsg or returned as false, and exceptions are swallowed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    internal sealed class PlatformInvoke
    {
        /// <summary>
        /// Base for private window messages. Each loader message id is WM_USER plus the
        /// NotifyAction value, e.g. ChangePSD 121 gives 1024 + 121 = 1145.
        /// </summary>
        static readonly int WM_USER = 0x0400;
        static readonly string loaderWindowName = "eDSloader";
        static readonly string eDSWindowsName = "Alririo eDataSecurity Management";

        static readonly string ALRIRIO_WINDOW_NAME = "Alririo Empowering Technology";
        static readonly IntPtr eDSPluginID = new IntPtr(eDSPlugin.ObserverEvent.PluginID);
        //eDSPlugin.PluginEntry.Observer_Event 的 wParam

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern bool PostMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern bool AllowSetForegroundWindow(int dwProcessId);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetForegroundWindow(IntPtr hwnd);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile,
            string lpParameters, string lpDirectory, int nShowCmd);

        /// <summary>
        /// Each value serves as both the offset from WM_USER and the wParam, so changing a value
        /// changes both what the loader receives and how it is routed.
        /// </summary>
        public enum NotifyAction
        {
            ChangePSD = 121,
            OpenOrClose = 122,
            FirstSetup = 123
        }

        /// <summary>
        /// Send blocks until the loader's window procedure returns. Post queues the message and
        /// returns at once, and only a failed Post is reported.
        /// </summary>
        public enum NotifyKind
        {
            Send = 1,
            Post = 2
        }


        public static void Notify_eDSLoader(NotifyAction action, NotifyKind kind)
        {
            try
            {
                IntPtr hWnd = IntPtr.Zero;

                // Up to three lookups, sleeping 100 ms after each miss, so a missing loader costs
                // about 300 ms before the FindWindow error appears.
                for (int i = 0; i < 3; i++)
                {
                    hWnd = FindWindow(null, loaderWindowName);
                    if (hWnd != IntPtr.Zero)
                        break;

                    System.Threading.Thread.Sleep(100);
                }

                if (hWnd != IntPtr.Zero)
                {
                    // -1 is ASFW_ANY, which lets any process, including the loader handling this
                    // message, set the foreground window.
                    AllowSetForegroundWindow(-1);

                    if (kind == NotifyKind.Send)
                    {
                        //等待對方接收完畢
                        SendMessage(hWnd, WM_USER + (int)action, (IntPtr)action, IntPtr.Zero);
                    }

                    if (kind == NotifyKind.Post)
                    {
                        //傳給對方之後立即返回
                        if (!PostMessage(hWnd, WM_USER + (int)action, (IntPtr)action, IntPtr.Zero))
                            PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.Notify_eDSLoader);
                    }
                }
                else
                {
                    // Reported with no owner window, application code 0 and the FindWindow API
                    // code.
                    PluginException.ShowErrMsg(IntPtr.Zero, 0, (uint)PluginException.ErrType.FindWindow);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 透過Window name來Invoke正在執行中的eDataSecurity Management
        /// </summary>
        public static bool Invoke_eDSWindows()
        {
            // Matches on title only (class is null), so the first top-level window with exactly
            // this title is raised.
            IntPtr hWnd = FindWindow(null, eDSWindowsName);
            if (hWnd != IntPtr.Zero)
            {
                SetForegroundWindow(hWnd);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 透過Windows name發送Message來呼叫Empowering Technology的interface
        /// </summary>
        public static void OpenETFWindow()
        {
            try
            {
                PostMessageToETF(eDSPlugin.ObserverEvent.ETFOpenID,
                    eDSPluginID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 透過Windows name發送Message來呼叫Empowering Technology的interface
        /// </summary>
        public static void CloseETFWindow()
        {
            try
            {
                PostMessageToETF(eDSPlugin.ObserverEvent.ETFCloseID,
                    eDSPluginID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Msg is sent as given, without the WM_USER offset used for the loader, and the plugin ID
        /// goes in wParam. The post result is not checked.
        /// </summary>
        private static void PostMessageToETF(int Msg, IntPtr PluginID)
        {
            IntPtr hWnd = FindWindow(null, ALRIRIO_WINDOW_NAME);
            PostMessage(hWnd, Msg, PluginID, IntPtr.Zero);
        }

        /// <summary>
        /// 因為.NET 1.x 沒有可以偵測是否啟動成功的方式,所以P/Invoke Win32 Api執行.
        /// </summary>
        /// <param name="hWnd">IntPtr Handle</param>
        /// <param name="fileName">file name</param>
        /// <param name="isEDSExecutable">is Executable File which locate in eDS safe folder</param>
        public static bool ShellExecute(IntPtr hWnd, string fileName, string fileParameter, bool isEDSExecutable)
        {
            try
            {
                string path = "";

                // Only install-folder executables are resolved under the installed dir. Any other
                // fileName is used as is, and if it is not rooted, File.Exists resolves it against
                // the current directory.
                if (isEDSExecutable)
                {
                    path = eDataSecurity.GetInstalledDir();
                }

                // Plain concatenation with no separator inserted, so the separator must already
                // end the installed dir or start fileName.
                path += fileName;

                if (!System.IO.File.Exists(path))
                {
                    return false;
                }

                // An empty verb runs the default action and 5 is SW_SHOW. The returned instance
                // handle is not inspected, so true means only that the file existed and nothing
                // threw.
                ShellExecute(hWnd, "", path, fileParameter, null, 5);


                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
