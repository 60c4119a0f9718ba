/*
 * Opens the manager view as eDSMgr does and checks which tabs it builds, when it builds none, the
 * disk page's create, resize and delete requests, and the About page. Manager runs a body on the
 * UI thread with a form holding the PageMatrix from eDSCore.GetPage, then disposes the page and
 * any MsgProcWin still open. Tab selects a tab by index and returns its single page control. The
 * disk tests press PSDPage's Apply button and read the eDS_CCPSD.ini request and the recorded tool
 * runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EDS.Windows.Forms;
using Egis.eDataSecurity.Plugin;
using IniFile = Alririo.Empowering.eDataSecurity.Plugin.IniFile;
using Xunit;

namespace Tests
{
    /// <summary>The manager view, opened the way eDSMgr opens it: a form, Init, GetPage.</summary>
    public class ManagerTests
    {
        /// <summary>Runs the body with the manager window open on its view (null when refused).</summary>
        public static void Manager(Action<PageMatrix> body)
        {
            Ui.Run(() =>
            {
                // The loader flag is set before Init because GetPage returns null without a
                // running loader.
                Ui.LoaderRuns(true);
                using (var mgr = new Form())
                using (var core = new eDSCore())
                {
                    core.Init(mgr);
                    // GetPage returns null when the view is refused; the body still runs so the
                    // test can assert that.
                    PageMatrix page = core.GetPage();
                    if (page != null)
                    {
                        // The form is sized to the page and shown, and Ui.Until waits until the
                        // page is created before the body runs.
                        mgr.ClientSize = page.Size;
                        mgr.Controls.Add(page);
                        mgr.Show();
                        Ui.Until(() => page.Created);
                    }
                    try { body(page); }
                    finally
                    {
                        page?.Dispose();
                        // The core's message window ends with the manager program.
                        foreach (var window in Application.OpenForms.OfType<MsgProcWin>().ToList()) window.Dispose();
                    }
                }
            });
        }

        /// <summary>
        /// Sets SelectedIndex as a user would, then expects exactly one T on that tab; Single
        /// throws otherwise.
        /// </summary>
        public static T Tab<T>(PageMatrix page, int index) where T : Control
        {
            var tabs = Ui.Find<eDSTabPanel>(page, "MainTab");
            tabs.SelectedIndex = index;
            return tabs.TabPages[index].Controls.OfType<T>().Single();
        }

        [Fact]
        public void FourTabsOrFiveWithTheChipAndTheStartPageOnce()
        {
            // Setting 79 at 5 opens on the About tab and is written back as 1, and setting 1 is
            // also written as 1; any other value such as "x" opens the first tab and is likewise
            // stored as 1.
            Sample.Set("items", "79", "5");
            Manager(page =>
            {
                var tabs = Ui.Find<eDSTabPanel>(page, "MainTab");
                Assert.Equal(new[] { "Personal Secure Disk", "Security Settings", "Option Pack", "About" }, tabs.TabPages.Select(t => t.TabName));
                Assert.Equal(3, tabs.SelectedIndex);
                Assert.Equal("1", Sample.Get("items", "79"));
                Assert.Equal("1", Sample.Get("items", "1"));
            });
            Sample.Set("items", "79", "x");
            Manager(page => Assert.Equal(0, Ui.Find<eDSTabPanel>(page, "MainTab").SelectedIndex));
            Assert.Equal("1", Sample.Get("items", "79"));
            // TPMStatus 29 adds the chip tab at index 2 and widens the page past 512;
            // TPMExamination 0 then makes GetPage return null.
            Sample.Set("system", "TPMStatus", "29");
            try
            {
                Manager(page =>
                {
                    var tabs = Ui.Find<eDSTabPanel>(page, "MainTab");
                    Assert.Equal(5, tabs.TabPages.Count);
                    Assert.True(page.Width > 512);
                    Assert.Equal(IniFile.get_INIValue("TPM", "lbTPMSetting"), tabs.TabPages[2].TabName);
                    Assert.Equal(0, tabs.SelectedIndex);
                });
                // The chip installed but not ready: no view.
                Sample.Set("system", "TPMExamination", "0");
                Manager(page => Assert.Null(page));
            }
            finally
            {
                Sample.Set("system", "TPMStatus", "0");
                Sample.Set("system", "TPMExamination", "1");
            }
        }

        [Fact]
        public void NoKeyStoreNoLoaderOrAFirstRunGiveNoView()
        {
            // Three refusals follow: no key store file, a first run (which starts encryption.exe
            // instead), and no loader.
            string store = Path.Combine(Sample.Dir, "eDataSecurity.dat");
            File.Move(store, store + ".away");
            try { Manager(page => Assert.Null(page)); }
            finally { File.Move(store + ".away", store); }

            Sample.Set("items", "4", "0");
            Sample.TakeToolRuns(0);
            try { Manager(page => Assert.Null(page)); }
            finally { Sample.Set("items", "4", "1"); }
            Assert.Equal("encryption.exe", Sample.TakeToolRuns().Trim());

            // The loader flag is changed on the UI thread, and this eDSCore gets no Init before
            // GetPage.
            Ui.Run(() => Ui.LoaderRuns(false));
            try { Ui.Run(() => Assert.Null(new eDSCore().GetPage())); }
            finally { Ui.Run(() => Ui.LoaderRuns(true)); }
        }

        /// <summary>
        /// Waits until the page fills txtCapacity, applies the change, and clicks Apply, which must
        /// be enabled.
        /// </summary>
        static void Apply(PageMatrix page, Action<PSDPage> change)
        {
            var disk = Tab<PSDPage>(page, 0);
            Assert.True(Ui.Until(() => Ui.Find<TextBox>(disk, "txtCapacity").Text != ""));
            change(disk);
            var apply = Ui.Find<Button>(disk, "lbApply");
            Assert.True(apply.Enabled);
            apply.PerformClick();
        }

        static string Config()
        {
            return File.ReadAllText(Path.Combine(Sample.Dir, "log", "eDS_CCPSD.ini"));
        }

        [Fact]
        public void TheDiskPageAppliesCreateResizeAndDeleteWithinItsRange()
        {
            Sample.TakeToolRuns(0);
            // With an empty path there is no disk, so Apply with 100 creates one; 30 minutes in
            // setting 24 is written as AutoLock=1800 by the resize below.
            Sample.Set("items", "24", "30");
            string path = Sample.Get("system", "PSDDiskFilePath");
            Sample.Set("system", "PSDDiskFilePath", "");
            try
            {
                Manager(page => Apply(page, disk => Ui.Find<TextBox>(disk, "txtCapacity").Text = "100"));
                Assert.Contains("Action=Create", Config());
                Assert.Contains("Capacity=100", Sample.TakeToolRuns());
            }
            finally { Sample.Set("system", "PSDDiskFilePath", path); }

            // With a disk, choosing the first physical disk and 200 resizes it, and a capacity of
            // 0 deletes it.
            Manager(page => Apply(page, disk =>
            {
                Ui.Find<eDSComboBox>(disk, "cmbxPhysicalDisk").SelectedIndex = 0;
                Ui.Find<TextBox>(disk, "txtCapacity").Text = "200";
            }));
            Assert.Contains("Action=Size", Config());
            Assert.Contains("AutoLock=1800", Config());
            Assert.Contains("eDS_CCPSD.exe", Sample.TakeToolRuns());

            Manager(page => Apply(page, disk => Ui.Find<TextBox>(disk, "txtCapacity").Text = "0"));
            Assert.Contains("Action=Delete", Config());
            Assert.Contains("eDS_CCPSD.exe", Sample.TakeToolRuns());

            // A request file that cannot be written runs no tool.
            string config = Path.Combine(Sample.Dir, "log", "eDS_CCPSD.ini");
            // Putting a directory where the request file goes makes the write fail; the page must
            // stay enabled and no tool may start.
            File.Delete(config);
            Directory.CreateDirectory(config);
            try
            {
                Manager(page =>
                {
                    Apply(page, disk => Ui.Find<TextBox>(disk, "txtCapacity").Text = "300");
                    Assert.True(Tab<PSDPage>(page, 0).Enabled);
                });
            }
            finally { Directory.Delete(config); }
            Assert.Equal("", Sample.TakeToolRuns(0));

            // Both 4001 and 54 leave Apply disabled, while 100, 200 and 300 were accepted above.
            Manager(page =>
            {
                var disk = Tab<PSDPage>(page, 0);
                Ui.Find<eDSComboBox>(disk, "cmbxPhysicalDisk").SelectedIndex = 0;
                Ui.Find<TextBox>(disk, "txtCapacity").Text = "4001";
                Assert.False(Ui.Find<Button>(disk, "lbApply").Enabled);
                Ui.Find<TextBox>(disk, "txtCapacity").Text = "54";
                Assert.False(Ui.Find<Button>(disk, "lbApply").Enabled);
            });
        }

        [Fact]
        public void TheAboutPageShowsTheProductVersion()
        {
            Manager(page =>
            {
                var about = Tab<AboutPage>(page, 3);
                var row = Ui.Find<ListView>(about, "lstVersion").Items[0];
                // The first row names the product from the language file, and its second column
                // holds the version.
                Assert.Equal(IniFile.get_INIValue("COMMON", "lbEDSProduct"), row.Text);
                Assert.Equal("3.0.3109.0", row.SubItems[1].Text);
            });
        }
    }
}
