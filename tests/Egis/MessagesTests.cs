/*
 * Sends window messages to the manager's MsgProcWin and starts the real eDSMgr.exe under mono to
 * check how the programs react to each other. Messages carrying eDSMsg.PluginID open or close the
 * owner form, and a search for a window titled PlatformInvoke.MsgWinTitle tells whether a manager
 * is running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Egis.eDataSecurity.Plugin;
using Xunit;

namespace Tests
{
    /// <summary>Window messages between the programs, through the user32 stand-in.</summary>
    public class MessagesTests
    {
        [Fact]
        public void TheManagerObeysOpenAndClose()
        {
            Ui.Run(() =>
            {
                using (var mgr = new Form())
                using (var window = new MsgProcWin(mgr))
                {
                    // Show followed by Hide creates the window's handle without leaving it
                    // visible, so posted messages can reach it.
                    window.Show();
                    window.Hide();
                    // ETFOpenID shows the owner form and ETFCloseID disposes it; after the window
                    // is disposed, no window with the message title remains.
                    Assert.True(Ui.PostMessage(window.Handle, eDSMsg.ETFOpenID, new IntPtr(eDSMsg.PluginID), IntPtr.Zero));
                    Assert.True(Ui.Until(() => mgr.Visible));
                    Assert.True(Ui.PostMessage(window.Handle, eDSMsg.ETFCloseID, new IntPtr(eDSMsg.PluginID), IntPtr.Zero));
                    Assert.True(Ui.Until(() => mgr.IsDisposed));
                }
                Assert.True(Ui.Until(() => Ui.FindWindow(null, PlatformInvoke.MsgWinTitle) == IntPtr.Zero));
            });
        }

        [Fact]
        public void AToolStartedClosesTheRunningManagerProgram()
        {
            // With edsloader marked running, the manager gets up to ten seconds to create its
            // message window; starting eDSrf.exe through Run_eDS_Ap must then make it exit.
            using (new Running("edsloader"))
            {
                Assert.Equal(IntPtr.Zero, Ui.FindWindow(null, PlatformInvoke.MsgWinTitle));
                var manager = Process.Start(new ProcessStartInfo("mono", Path.Combine(Sample.Bin, "eDSMgr.exe")) { UseShellExecute = false });
                try
                {
                    for (int i = 0; i < 100 && Ui.FindWindow(null, PlatformInvoke.MsgWinTitle) == IntPtr.Zero; i++)
                        System.Threading.Thread.Sleep(100);
                    Assert.False(manager.HasExited);
                    Sample.TakeToolRuns(0);
                    Assert.True(SysEnv.Run_eDS_Ap(SysEnv.GetApDir(), IntPtr.Zero, "eDSrf.exe", ""));
                    Assert.True(manager.WaitForExit(10000));
                }
                finally
                {
                    // The manager is killed if it has not exited, so a failed run leaves no
                    // process behind.
                    if (!manager.HasExited) manager.Kill();
                }
            }
        }
    }
}
