using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.eDataSecurity.Plugin;
using Xunit;
using Component = Alririo.Empowering.Framework.Interface.Component;

namespace Tests
{
    /// <summary>The Alririo plug-in, driven the way the desktop bar drives it.</summary>
    public class BarTests
    {
        static eDSPlugin Plugin;

        /// <summary>The bar's plug-in, made once (one per bar process) while the loader runs.</summary>
        static eDSPlugin Bar()
        {
            if (Plugin == null)
                using (new Running("edsloader"))
                    Plugin = new eDSPlugin();
            return Plugin;
        }

        static Collection<Component> Post(int wParam, Func<bool> until = null)
        {
            Collection<Component> updated = new Collection<Component>();
            IPluginDelegates.UpdateHandler handler = (s, e) => { foreach (var c in e.UpdateObjects) updated.Add(c); };
            Bar().OnUpdateApp += handler;
            using (var window = new Form())
            {
                Assert.True(Ui.PostMessage(window.Handle, eDSPlugin.ObserverEvent.EventID, new IntPtr(wParam), new IntPtr(wParam)));
                Ui.Until(until ?? (() => updated.Count > 0));
            }
            Bar().OnUpdateApp -= handler;
            return updated;
        }

        [Fact]
        public void TheTileIsReadyWithTheLoaderAndItsTooltipFollowsTheDisk()
        {
            Ui.Run(() =>
            {
                var plugin = Bar();
                Assert.True(plugin.Ready);
                Sample.Set("items", "18", "2");
                Post(169, () => plugin.Tooltip == IniFile.get_INIValue("eDSmanager", "lbEnablePSD"));
                Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbEnablePSD"), plugin.Tooltip);
                Sample.Set("items", "18", "1");
                Assert.Contains(Component.Tooltip, Post(169));
                Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbDisablePSD"), plugin.Tooltip);
                string disk = Sample.Get("system", "PSDDiskFilePath");
                Sample.Set("system", "PSDDiskFilePath", "");
                try
                {
                    Assert.Contains(Component.Tooltip, Post(172));
                    Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbNOPSD"), plugin.Tooltip);
                }
                finally { Sample.Set("system", "PSDDiskFilePath", disk); }
            });
        }

        [Fact]
        public void TheEnableMessageUpdatesTheTilesStatus()
        {
            Ui.Run(() => Assert.Equal(Component.Status, Assert.Single(Post(170))));
        }

        [Fact]
        public void TheWidgetStoresTheAutoLockChoice()
        {
            Ui.Run(() =>
            {
                Sample.Set("items", "24", "30");
                using (new Running("edsloader"))
                {
                    var widget = Bar().Widget;
                    Bar().ShowWidget();
                    ((Widget)widget).wbAutoLockPeriod.PerformClick();
                    var list = Application.OpenForms.OfType<Alririo.Empowering.Windows.Forms.TransDropDownForm>().Single();
                    Assert.True(Ui.Until(() => list.Visible));
                    typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 4 * list.Font.Height + 4 * 6 + 8, 0) });
                    Bar().CloseWidget();
                }
                Assert.Equal("20", Sample.Get("items", "24"));
            });
        }

        /// <summary>Runs the body with the bar's page open in a window, as the bar shows it.</summary>
        static void Page(Action<Control> body)
        {
            Ui.Run(() =>
            {
                using (new Running("edsloader"))
                using (var window = new Form())
                {
                    var page = Bar().AppPage;
                    if (page != null)
                    {
                        var holder = new Panel { Dock = DockStyle.Fill };
                        holder.Controls.Add(page);
                        window.Controls.Add(holder);
                        window.Show();
                        Ui.Until(() => page.Created);
                    }
                    try { body(page); }
                    finally { page?.Dispose(); }
                }
            });
        }

        static FunctionButton Button(int index)
        {
            var button = (FunctionButton)Bar().AppFuncBtns[index];
            button.PerformClick();
            return button;
        }

        [Fact]
        public void ThePageHasThreeFunctionsDiskFirstAndNeedsTheKeyStore()
        {
            Page(page =>
            {
                Assert.Equal(3, Bar().AppFuncBtns.Count);
                Assert.IsType<Alririo.Empowering.eDataSecurity.Plugin.PSDPage>(Button(0).Page);
                Assert.True(Button(0).Page.Visible);
                Assert.IsType<PasswordPage>(Button(1).Page);
                Assert.True(Button(1).Page.Visible);
                Assert.False(((FunctionButton)Bar().AppFuncBtns[0]).Page.Visible);
                // A running encryption tool keeps the page from showing.
                Button(0);
                using (new Running("encryption"))
                    Assert.False(Button(1).Page.Visible);
            });
            string store = Path.Combine(Sample.Dir, "eDataSecurity.dat");
            File.Move(store, store + ".away");
            try { Page(page => Assert.Null(page)); }
            finally { File.Move(store + ".away", store); }

            // On a first run the loader is told to start the setup instead.
            string log = Path.Combine(Sample.Dir, "log", "edsloader.log");
            Sample.Set("items", "4", "0");
            try
            {
                using (Loader.Start())
                {
                    Assert.True(Ui.Until(() => Ui.FindWindow(null, "eDSloader") != IntPtr.Zero));
                    Page(page => Assert.Null(page));
                    Assert.True(Ui.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("1147 123 0")));
                }
            }
            finally { Sample.Set("items", "4", "1"); }
        }

        [Fact]
        public void ThePasswordPageShowsItsTimesRunsItsToolsAndTheAboutBox()
        {
            Sample.TakeToolRuns(0);
            Page(page =>
            {
                var password = Button(1).Page;
                Assert.EndsWith(" 2026/12/01 09:30", Ui.Find<Control>(password, "lbLstAcsSuPswdTime").Text);
                Assert.EndsWith(" 2026/11/02 17:05", Ui.Find<Control>(password, "lbLstChngSuPswdTime").Text);
                Ui.Click(Ui.Find<Control>(password, "lbChangeSuPswd"));
                Assert.Equal("eDScsp.exe eDataSecurity", Sample.TakeToolRuns().Trim());
                Ui.Click(Ui.Find<Control>(password, "lbRecoveryFile"));
                Assert.Equal("eDSrf.exe eDataSecurity", Sample.TakeToolRuns().Trim());
                Assert.True(Alririo.Empowering.eDataSecurity.Plugin.PlatformInvoke.ShellExecute(IntPtr.Zero, "eDSrf.exe", "-Operation PSD", true));
                Assert.Equal("eDSrf.exe -Operation PSD", Sample.TakeToolRuns().Trim());
                using (var dialogs = new Dialogs())
                {
                    Ui.Click(Ui.Find<Control>(password, "lbAbout"));
                    Assert.Contains("SN:EDS3-SAMPLE-0001", dialogs.Seen.Single());
                    Assert.Contains("3.0.3109.0", dialogs.Seen.Single());
                }
            });
        }

        [Fact]
        public void TheChipPageConvertsToTheOtherState()
        {
            Sample.TakeToolRuns(0);
            Sample.Set("items", "19", "0");
            Page(page => Ui.Click(Ui.Find<Control>(Button(2).Page, "lbEncWithTPM")));
            Assert.Equal("eDScsp.exe -TPM_STATUS_MUTATION 1", Sample.TakeToolRuns().Trim());
        }

        [Fact]
        public void TheCloseMessageClosesThePagesWindow()
        {
            Page(page =>
            {
                var window = page.FindForm();
                Assert.True(Ui.PostMessage(window.Handle, eDSPlugin.ObserverEvent.ETFCloseID, new IntPtr(eDSPlugin.ObserverEvent.PluginID), IntPtr.Zero));
                Assert.True(Ui.Until(() => window.IsDisposed || !window.Visible));
            });
        }

        [Fact]
        public void ClosingTheBarStopsTheDiskMonitor()
        {
            Ui.Run(() =>
            {
                Bar().BarCloseHandler(null, EventArgs.Empty);
                Assert.False(PersonalSecureDisk.Instance.IsMonitoring());
                // A bar started again watches again; the message filter, one per process, comes back with it.
                new eDSPlugin();
                Assert.True(PersonalSecureDisk.Instance.IsMonitoring());
            });
        }
    }
}
