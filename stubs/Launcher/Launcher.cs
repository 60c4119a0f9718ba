// Stand-in for the launcher (Framework.Launcher.exe) that hosts the Egis slide-menu plug-in: a small
// window titled "Egis Launcher" with one button that shows the plug-in's menu beside it. While a
// process named edsloader runs it holds the loader's mutex for it (Mono shares no named mutex
// between processes), so the plug-in sees the loader.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Egis.eDataSecurity.Plugin;

namespace Framework
{
    class Launcher : Form
    {
        readonly Button button = new Button { Dock = DockStyle.Fill };
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 1000 };
        readonly eDSPlugin plugin;
        Mutex loader;

        Launcher()
        {
            Text = "Egis Launcher";
            ClientSize = new Size(180, 40);
            Controls.Add(button);
            FollowLoader();
            plugin = new eDSPlugin();
            plugin.OnUpdateMenu += (s, e) => UpdateMenu();
            UpdateMenu();
            button.Click += (s, e) => ToggleMenu();
            timer.Tick += (s, e) => FollowLoader();
            timer.Start();
            FormClosed += (s, e) => plugin.CloseMenu();
        }

        void FollowLoader()
        {
            bool running = Process.GetProcessesByName("edsloader").Length != 0;
            if (running && loader == null)
                loader = new Mutex(false, @"Local\{940C17F2-C171-4e07-8E8F-D879B042D63D}");
            else if (!running && loader != null)
            {
                loader.Dispose();
                loader = null;
            }
        }

        void UpdateMenu()
        {
            button.Text = plugin.Ready ? "eDataSecurity" : "eDataSecurity (not ready)";
            _ = plugin.Menu;
        }

        void ToggleMenu()
        {
            var menu = plugin.Menu;
            if (menu == null)
                return;
            if (menu.Visible)
                plugin.HideMenu();
            else
                plugin.ShowMenu(0, button.PointToScreen(new Point(button.Width, 0)));
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new Launcher());
        }
    }
}
