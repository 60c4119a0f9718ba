/*
 * Exercises the plug-in's core helpers against the sample settings that Sample reads and writes:
 * the first-run and key-store checks, the in-progress status values, the secure-disk singleton,
 * the language texts, the running-tool checks and the registry monitor. Each test changes a
 * setting or a file through Sample, calls the code under test, and puts the value back in a
 * finally block, because the other test classes read the same settings and the same store file
 * under Sample.Dir. PersonalSecureDisk is one shared instance, so the tests that use it call
 * Reload first to read the current settings.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IniFile = Alririo.Empowering.eDataSecurity.Plugin.IniFile;
using Alririo.Empowering.eDataSecurity.Plugin.TordeRio;
using Egis.eDataSecurity.Plugin;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one;
        /// CreateDirectory does nothing when the directory already exists.
        /// </summary>
        public CoreTests()
        {
            Directory.CreateDirectory(Sample.Dir);
        }

        [Fact]
        public void FirstRunFollowsTheSetupFlagAndTheKeyStoreIsAFile()
        {
            // Setting 4 under items is the setup flag: 0 reads as a first run and 1 as set up.
            Sample.Set("items", "4", "0");
            Assert.True(SysEnv.IsFirstRun());
            Sample.Set("items", "4", "1");
            Assert.False(SysEnv.IsFirstRun());
            Assert.True(SysEnv.IsKeyStoreExist());
            // The key store counts only while this file exists; it is moved aside and always moved
            // back, because the manager tests need it in place.
            string store = Path.Combine(Sample.Dir, "eDataSecurity.dat");
            File.Move(store, store + ".away");
            try { Assert.False(SysEnv.IsKeyStoreExist()); }
            finally { File.Move(store + ".away", store); }
        }

        [Fact]
        public void CopyAndPasswordChangeCountAsInProgressOnlyBetweenTheirEnds()
        {
            try
            {
                // CCPSDStatus 5 counts as in progress and 11 does not; PSDStartupStatus 4 counts
                // and 2 does not. The finally resets both to 0 so later tests start idle.
                Sample.Set("system", "CCPSDStatus", "5");
                Assert.True(SysEnv.IsCCPSDInProgress());
                Sample.Set("system", "CCPSDStatus", "11");
                Assert.False(SysEnv.IsCCPSDInProgress());
                Sample.Set("system", "PSDStartupStatus", "4");
                Assert.True(SysEnv.IsCCSPInProgress());
                Sample.Set("system", "PSDStartupStatus", "2");
                Assert.False(SysEnv.IsCCSPInProgress());
            }
            finally
            {
                Sample.Set("system", "CCPSDStatus", "0");
                Sample.Set("system", "PSDStartupStatus", "0");
            }
        }

        [Fact]
        public void TheDiskIsReadFromTheSettingsAndTheAutoCloseListStoresMinutes()
        {
            // Setting 18 at 2 reads as an open disk, and setting 24 holds the auto-close minutes:
            // 10 minutes maps to list index 3, whose text is "10".
            var psd = PersonalSecureDisk.Instance;
            Sample.Set("items", "18", "2");
            Sample.Set("items", "24", "10");
            Assert.True(psd.Reload());
            Assert.True(psd.Open);
            Assert.Equal(1024, psd.TotalSize);
            Assert.Equal(10, psd.AutoCloseTime);
            Assert.Equal(3, psd.GetAutoCloseTimeIndex());
            Assert.Equal("10", psd.GetAutoCloseTimeTextByTimeout(10));

            // Index 5 stores 30 minutes in setting 24, while index 9 is past the list and returns
            // false.
            Assert.True(psd.SetAutoCloseTimeByIndex(5));
            Assert.Equal("30", Sample.Get("items", "24"));
            Assert.False(psd.SetAutoCloseTimeByIndex(9));

            // Refresh returns true and picks up the changed flag, so 1 in setting 18 makes Open
            // false.
            Sample.Set("items", "18", "1");
            Assert.True(psd.Refresh());
            Assert.False(psd.Open);
        }

        /// <summary>
        /// Reads the request file that the create, change and delete calls write under the log
        /// folder.
        /// </summary>
        static string Config()
        {
            return File.ReadAllText(Path.Combine(Sample.Dir, "log", "eDS_CCPSD.ini"));
        }

        [Fact]
        public void CreateChangeAndDeleteWriteTheConfigAndRunTheTool()
        {
            // Reload brings the singleton in line with settings left by other tests, and
            // TakeToolRuns(0) drains the record so later checks see only this test's tool runs.
            var psd = PersonalSecureDisk.Instance;
            psd.Reload();
            Sample.TakeToolRuns(0);
            using (var owner = new Form())
            using (var dialogs = new Dialogs())
            {
                // Reading Handle forces the owner's window to exist before it is passed to the
                // disk calls.
                Assert.NotEqual(System.IntPtr.Zero, owner.Handle);
                // Auto-lock is passed in minutes and written in seconds: "5" becomes AutoLock=300
                // here and "10" becomes 600 below.
                Assert.True(psd.CreatePSD(owner, "1", "5", "100", "/"));
                Assert.Contains("Action=Create", Config());
                Assert.Contains("AutoLock=300", Config());
                Assert.Contains("eDS_CCPSD.exe", Sample.TakeToolRuns());

                // ChangePSD takes the new size as an int, and 200 shows up as Capacity=200 in the
                // recorded tool run.
                Assert.True(psd.ChangePSD(owner, "1", "10", 200, "/"));
                Assert.Contains("Action=Size", Config());
                Assert.Contains("AutoLock=600", Config());
                Assert.Contains("Capacity=200", Sample.TakeToolRuns());

                Assert.True(psd.DeletePSD(owner, "1", "5", "0"));
                Assert.Contains("Action=Delete", Config());
                Assert.Contains("eDS_CCPSD.exe", Sample.TakeToolRuns());
                // None of the three accepted calls shows a dialog.
                Assert.Empty(dialogs.Seen);

                // Out of range, and beyond the volume's free space: refused with a message.
                Assert.False(psd.ChangePSD(owner, "1", "5", 4001, "/"));
                Assert.False(psd.CreatePSD(owner, "1", "5", int.MaxValue.ToString(), "/"));
                // Each refusal shows exactly one message, so two refusals give a count of 2, and
                // neither starts a tool.
                Assert.Equal(2, dialogs.Seen.Count);
                Assert.Equal("", Sample.TakeToolRuns(0));
            }
        }

        [Fact]
        public void LanguageTextsFallBackToTheMissingMarker()
        {
            // A key found in the language file returns its text; a missing key returns the literal
            // "NO INI".
            Assert.Equal("Personal Secure Disk", IniFile.get_INIValue("eDSmanager", "lbSecureDisk"));
            Assert.Equal("NO INI", IniFile.get_INIValue("eDSmanager", "noSuchKey"));
        }

        [Fact]
        public void RunningToolsBlockByTheFlagsAsked()
        {
            // The result is true when a tool matching the asked flags runs: edscsp counts for
            // Manage but not for FES or ManageRegistry, encryption counts for FES, and with
            // nothing running even All gives false.
            using (new Running("edscsp"))
            {
                Assert.True(ApFinder.CheckEDSAllApRunning(System.IntPtr.Zero, ApFinder.CheckEnum.Manage));
                Assert.False(ApFinder.CheckEDSAllApRunning(System.IntPtr.Zero, ApFinder.CheckEnum.FES | ApFinder.CheckEnum.ManageRegistry));
            }
            using (new Running("encryption"))
                Assert.True(ApFinder.CheckEDSAllApRunning(System.IntPtr.Zero, ApFinder.CheckEnum.FES));
            Assert.False(ApFinder.CheckEDSAllApRunning(System.IntPtr.Zero, ApFinder.CheckEnum.All));
            try
            {
                // ManageRegistry also reads CCPSDStatus, so the value 3 blocks it while Manage
                // ignores that status.
                Sample.Set("system", "CCPSDStatus", "3");
                Assert.True(ApFinder.CheckEDSAllApRunning(System.IntPtr.Zero, ApFinder.CheckEnum.ManageRegistry));
                Assert.False(ApFinder.CheckEDSAllApRunning(System.IntPtr.Zero, ApFinder.CheckEnum.Manage));
            }
            finally { Sample.Set("system", "CCPSDStatus", "0"); }
        }

        [Fact]
        public void TheRegistryMonitorRaisesOnAChangeOfTheKey()
        {
            // The key name is taken from the sample directory's name, under the product's
            // LocalMachine path.
            string path = @"Software\Alririo\eDataSecurity\" + Path.GetFileName(Sample.Dir);
            var changed = new ManualResetEvent(false);
            var monitor = new RegistryMonitor(RegistryHive.LocalMachine, path);
            monitor.RegChanged += (s, e) => changed.Set();
            monitor.Start();
            try
            {
                Assert.True(monitor.IsMonitoring);
                // No event within 600 ms before the write shows that Start alone does not raise
                // RegChanged.
                Assert.False(changed.WaitOne(600));
                using (var key = Registry.LocalMachine.CreateSubKey(path))
                    key.SetValue("Notify", 1);
                // Creating the key and setting a value must raise RegChanged within three seconds;
                // the handler only signals the event.
                Assert.True(changed.WaitOne(3000));
            }
            finally { monitor.Stop(); }
            // Stop runs in the finally block so monitoring ends even when an assertion fails, and
            // IsMonitoring must then be false.
            Assert.False(monitor.IsMonitoring);
        }
    }
}
