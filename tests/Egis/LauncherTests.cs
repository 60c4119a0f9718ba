/*
 * Drives the slide-menu plug-in the way the launcher does: one shared eDSPlugin built while the
 * loader is marked as running, with menus shown and hidden on the UI thread through Ui.Run and
 * controls found by name. Each test changes the disk or auto-close settings, shows the menu again
 * so it reflects them, and checks the labels, the action button, the auto-close list and the tools
 * started. Values changed for a single case are restored in finally blocks because the other test
 * classes read the same sample.
 */
using System;
using System.Windows.Forms;
using EDS.Windows.Forms;
using Egis.eDataSecurity.Plugin;
using Framework.PluginInterface;
using IniFile = Alririo.Empowering.eDataSecurity.Plugin.IniFile;
using Xunit;

namespace Tests
{
    /// <summary>The Egis slide-menu plug-in, driven the way the launcher drives it.</summary>
    public class LauncherTests
    {
        /// <summary>
        /// Shared by all tests in this class, so the plug-in is built only once; every test reaches
        /// it through Launched.
        /// </summary>
        static eDSPlugin Plugin;

        /// <summary>The launcher's plug-in, made once while the loader runs.</summary>
        static eDSPlugin Launched()
        {
            // The loader flag is set on every call, and it is already set when the plug-in is
            // first built.
            Ui.LoaderRuns(true);
            return Plugin ?? (Plugin = new eDSPlugin());
        }

        static Control ShownMenu(eDSPlugin plugin)
        {
            // Hiding first means each ShowMenu reflects settings changed since the last show; the
            // Menu reference is taken before showing and must be visible afterwards.
            plugin.HideMenu();
            var menu = plugin.Menu;
            plugin.ShowMenu(0, new System.Drawing.Point(10, 10));
            Assert.True(menu.Visible);
            return menu;
        }

        [Fact]
        public void TheMenuShowsTheDiskState()
        {
            Ui.Run(() =>
            {
                var plugin = Launched();
                Assert.True(plugin.Ready);
                // Setting 18 at 2 shows lbEnablePSD, and at 1 it shows lbDisablePSD with lbOpen on
                // the action button; 30 minutes in setting 24 selects the "30" item.
                Sample.Set("items", "24", "30");
                Sample.Set("items", "18", "2");
                Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbEnablePSD"), Ui.Find<Control>(ShownMenu(plugin), "PSDStatus").Text);
                Sample.Set("items", "18", "1");
                var menu = ShownMenu(plugin);
                Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbDisablePSD"), Ui.Find<Control>(menu, "PSDStatus").Text);
                Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbOpen"), Ui.Find<Control>(menu, "PSDAction").Text);
                Assert.Equal("30", Ui.Find<eDSComboBox>(menu, "cboAutoClose").SelectedItem.Text);

                // An empty disk path shows LbPSDNotInitiated and disables the auto-close list; the
                // path is restored and the menu hidden in finally.
                string disk = Sample.Get("system", "PSDDiskFilePath");
                Sample.Set("system", "PSDDiskFilePath", "");
                try
                {
                    menu = ShownMenu(plugin);
                    Assert.Equal(IniFile.get_INIValue("eDSmanager", "LbPSDNotInitiated"), Ui.Find<Control>(menu, "PSDStatus").Text);
                    Assert.False(Ui.Find<Control>(menu, "cboAutoClose").Enabled);
                }
                finally { Sample.Set("system", "PSDDiskFilePath", disk); plugin.HideMenu(); }
            });
        }

        [Fact]
        public void TheButtonOpensOrClosesTheDiskOrStartsTheManagerWithoutOne()
        {
            Ui.Run(() =>
            {
                var plugin = Launched();
                // With a disk present the action button starts eDStbmngr.exe with -Operation PSD
                // and hides the menu.
                Sample.TakeToolRuns(0);
                Ui.Find<Button>(ShownMenu(plugin), "PSDAction").PerformClick();
                Assert.Equal("eDStbmngr.exe -Operation PSD", Sample.TakeToolRuns().Trim());
                Assert.False(plugin.Menu.Visible);

                // Without a disk path the same button starts eDSMgr.exe with no arguments.
                string disk = Sample.Get("system", "PSDDiskFilePath");
                Sample.Set("system", "PSDDiskFilePath", "");
                try
                {
                    Ui.Find<Button>(ShownMenu(plugin), "PSDAction").PerformClick();
                    Assert.Equal("eDSMgr.exe", Sample.TakeToolRuns().Trim());
                }
                finally { Sample.Set("system", "PSDDiskFilePath", disk); }
            });
        }

        [Fact]
        public void TheAutoCloseChoiceIsStoredButRefusedWhileASuiteToolRuns()
        {
            Ui.Run(() =>
            {
                var plugin = Launched();
                // With 30 minutes stored, choosing index 4 writes 20 to setting 24 at once.
                Sample.Set("items", "24", "30");
                var list = Ui.Find<eDSComboBox>(ShownMenu(plugin), "cboAutoClose");
                list.SelectedIndex = 4;
                Assert.Equal("20", Sample.Get("items", "24"));
                // While eds_ccpsd runs, choosing index 7 writes nothing and the list falls back to
                // index 4.
                using (new Running("eds_ccpsd"))
                {
                    list.SelectedIndex = 7;
                    Assert.Equal("20", Sample.Get("items", "24"));
                    Assert.Equal(4, list.SelectedIndex);
                }
                plugin.HideMenu();
            });
        }

        [Fact]
        public void TheLoadersEnableMessageMakesThePluginReadyAndUpdatesTheMenu()
        {
            Ui.Run(() =>
            {
                // Launched keeps the shared plug-in built with the loader running; the flag is
                // then cleared so this new plug-in starts not ready.
                Launched();
                Ui.LoaderRuns(false);
                try
                {
                    var plugin = new eDSPlugin();
                    Assert.False(plugin.Ready);
                    UpdateEventArgs update = null;
                    // The handler keeps the last UpdateEventArgs so the menu update can be checked
                    // after the loader is gone.
                    plugin.OnUpdateMenu += (s, e) => update = e;
                    // A form titled "Egis Launcher" and a started loader must bring the plug-in to
                    // Ready, which Ui.Until waits for.
                    using (var launcher = new Form { Text = "Egis Launcher" })
                    using (Loader.Start())
                    {
                        Assert.NotEqual(IntPtr.Zero, launcher.Handle);
                        Assert.True(Ui.Until(() => plugin.Ready));
                    }
                    // The change to Ready must also raise OnUpdateMenu with Menu among the update
                    // objects.
                    Assert.Contains(UpdateObject.Menu, update.UpdateObjects);
                }
                finally { Ui.LoaderRuns(true); }
            });
        }
    }
}
