/*
 * The manager program: one window, titled with the product name that PlatformInvoke looks for,
 * holding the manager view of the core. The core's readiness checks say why when they fail, and
 * then there is no view and nothing to run.
 */
using System;
using System.Windows.Forms;

namespace Egis.eDataSecurity.Plugin
{
    static class eDSMgr
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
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
