// Stand-in for the desktop bar (Alririo Empowering Technology) that hosts the Alririo plug-in:
// one window with the plug-in's icon, tooltip and ready state; the icon opens the plug-in's
// widget (a second click hides it), "?" its help, the open message (WM_USER+1283, plug-in ID)
// opens its page beside its function buttons, the close message (WM_USER+1284) closes it, and
// closing the bar closes the widget and tells the plug-in.
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.eDataSecurity.Plugin;

namespace Alririo.Empowering.Bar
{
    sealed class Bar : Form
    {
        const int WM_OPEN_PAGE = 0x400 + 1283, WM_CLOSE_PAGE = 0x400 + 1284;
        readonly eDSPlugin plugin = new eDSPlugin();
        readonly Button icon = new Button { Location = new Point(8, 8), Size = new Size(64, 64) };
        readonly Label ready = new Label { Location = new Point(80, 8), AutoSize = true };
        readonly Button help = new Button { Location = new Point(80, 40), Size = new Size(32, 32), Text = "?" };
        readonly ToolTip tip = new ToolTip { ShowAlways = true };
        Form page;

        Bar()
        {
            Text = "Alririo Empowering Technology";
            StartPosition = FormStartPosition.Manual;
            Location = new Point(8, 8);
            ClientSize = new Size(240, 80);
            icon.Image = plugin.AppIcon;
            icon.Click += (s, e) => ShowWidget();
            help.Click += (s, e) => plugin.LaunchHelp();
            Controls.Add(icon);
            Controls.Add(ready);
            Controls.Add(help);
            ShowState();
            plugin.OnUpdateApp += (s, e) =>
            {
                if (InvokeRequired)
                    BeginInvoke((Action)ShowState);
                else
                    ShowState();
            };
            FormClosed += (s, e) =>
            {
                plugin.CloseWidget();
                plugin.BarCloseHandler(this, EventArgs.Empty);
            };
        }

        void ShowState()
        {
            tip.SetToolTip(icon, plugin.Tooltip);
            ready.Text = plugin.Ready ? "Ready" : "Not ready";
        }

        void ShowWidget()
        {
            Form w = plugin.Widget;
            if (w == null)
                return;
            if (w.Visible)
            {
                plugin.HideWidget();
                return;
            }
            w.Location = new Point(Left, Bottom + 8);
            plugin.ShowWidget();
        }

        void OpenPage()
        {
            if (page != null)
            {
                page.Activate();
                return;
            }
            Control matrix = plugin.AppPage;
            if (matrix == null)
                return;
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Left, Width = 140 };
            foreach (Control b in plugin.AppFuncBtns)
            {
                b.Size = new Size(130, 64);
                buttons.Controls.Add(b);
            }
            // The page hooks its grandparent's FormClosing, so it sits in a panel on the form.
            var holder = new Panel { Dock = DockStyle.Fill };
            holder.Controls.Add(matrix);
            page = new Form { Text = plugin.AppName, StartPosition = FormStartPosition.Manual, Location = new Point(Right + 8, Top) };
            page.ClientSize = new Size(buttons.Width + matrix.Width, matrix.Height);
            page.Controls.Add(holder);
            page.Controls.Add(buttons);
            page.FormClosed += (s, e) => page = null;
            page.Show();
        }

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == WM_OPEN_PAGE || m.Msg == WM_CLOSE_PAGE) && m.WParam.ToInt32() == plugin.ID)
            {
                if (m.Msg == WM_OPEN_PAGE)
                    OpenPage();
                else if (page != null)
                    page.Close();
                return;
            }
            base.WndProc(ref m);
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Bar());
        }
    }
}
