/*
 * The manager program: one window, titled with the product name that PlatformInvoke looks for,
 * holding the manager view of the core. The core's readiness checks say why when they fail, and
 * then there is no view and nothing to run.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Egis.eDataSecurity.Plugin
{
    static class eDSMgr
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Mono shares no named mutex between processes, so the suite loader's, which the core
            // checks for, is held here on its behalf while a process named edsloader runs.
            using (Process.GetProcessesByName("edsloader").Length > 0 ? new Mutex(false, @"Local\{940C17F2-C171-4e07-8E8F-D879B042D63D}") : null)
            using (eDSCore Core = new eDSCore())
            {
                Form Mgr = new Form();
                Mgr.Text = Core.AppName;
                Core.Init(Mgr);
                PageMatrix Page = Core.GetPage();
                if (Page == null)
                    return;
                Mgr.ClientSize = Page.Size;
                Mgr.Controls.Add(Page);
                Application.Run(Mgr);
            }
        }
    }
}
