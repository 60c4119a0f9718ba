/*
 * Checks the manager's Security Settings, chip and Option Pack tabs, opened through
 * ManagerTests.Manager and selected with ManagerTests.Tab. A click on a picture control is
 * expected to start one tool with fixed arguments, which Sample.TakeToolRuns returns. When a suite
 * tool already runs, a fingerprint profile is missing or a trial has ended, the clicks or panels
 * behave differently. Flags changed under system, items and OptionPack are reset in finally blocks
 * to the values the other tests expect.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EDS.Windows.Forms;
using Egis.eDataSecurity.Plugin;
using Xunit;

namespace Tests
{
    /// <summary>The manager's security-settings, chip and option-pack tabs, as PageMatrix builds them.</summary>
    public class ManagerTabsTests
    {
        [Fact]
        public void TheSecuritySettingsButtonsRunTheirToolsUnlessAnotherRuns()
        {
            // Drains earlier runs so each click's tool run is read on its own.
            Sample.TakeToolRuns(0);
            ManagerTests.Manager(page =>
            {
                var password = ManagerTests.Tab<PasswordPage>(page, 1);
                // Each picture starts its own tool: password change, retry file, and fingerprint
                // registration with PWD_TYPE 1 and then 2.
                Ui.Click(Ui.Find<Control>(password, "picChangeSuPswd"));
                Assert.Equal("eDScsp.exe -Operation CSP", Sample.TakeToolRuns().Trim());
                Ui.Click(Ui.Find<Control>(password, "picRetryFile"));
                Assert.Equal("eDSrf.exe eDataSecurity", Sample.TakeToolRuns().Trim());
                Ui.Click(Ui.Find<Control>(password, "picRegisterSuPswd"));
                Assert.Equal("eDStbmngr.exe -Operation SET_FP_PWD -PWD_TYPE 1", Sample.TakeToolRuns().Trim());
                Ui.Click(Ui.Find<Control>(password, "picRegisterDefPswd"));
                Assert.Equal("eDStbmngr.exe -Operation SET_FP_PWD -PWD_TYPE 2", Sample.TakeToolRuns().Trim());
                // While edsrf runs, the same click starts nothing.
                using (new Running("edsrf"))
                {
                    Ui.Click(Ui.Find<Control>(password, "picChangeSuPswd"));
                    Assert.Equal("", Sample.TakeToolRuns(0));
                }
            });
        }

        [Fact]
        public void FingerprintRegistrationFollowsTheReader()
        {
            Sample.TakeToolRuns(0);
            try
            {
                // With no fingerprint profile the panel still shows, but registering gives a
                // single message and starts no tool; with FPInstalled at 0 the panel is hidden.
                Sample.Set("system", "FPProfileExist", "0");
                ManagerTests.Manager(page =>
                {
                    var password = ManagerTests.Tab<PasswordPage>(page, 1);
                    Assert.True(Ui.Find<Control>(password, "FingerPrintPanel").Visible);
                    using (var dialogs = new Dialogs())
                    {
                        Ui.Click(Ui.Find<Control>(password, "picRegisterSuPswd"));
                        Assert.Single(dialogs.Seen);
                    }
                    Assert.Equal("", Sample.TakeToolRuns(0));
                });
                Sample.Set("system", "FPInstalled", "0");
                ManagerTests.Manager(page =>
                    Assert.False(Ui.Find<Control>(ManagerTests.Tab<PasswordPage>(page, 1), "FingerPrintPanel").Visible));
            }
            finally
            {
                Sample.Set("system", "FPProfileExist", "1");
                Sample.Set("system", "FPInstalled", "1");
            }
        }

        [Fact]
        public void TheChipPageConvertsToTheOtherState()
        {
            Sample.TakeToolRuns(0);
            // TPMStatus 29 puts the chip tab at index 2. With setting 19 at 0 the without-chip
            // picture is disabled and the other converts with mutation 1; at 1 it is the reverse,
            // with mutation 0.
            Sample.Set("system", "TPMStatus", "29");
            try
            {
                Sample.Set("items", "19", "0");
                ManagerTests.Manager(page =>
                {
                    var chip = ManagerTests.Tab<TPMPage>(page, 2);
                    Assert.False(Ui.Find<Control>(chip, "picEncWithoutTPM").Enabled);
                    Ui.Click(Ui.Find<Control>(chip, "picEncWithTPM"));
                });
                // The tool run is read after Manager returns, once the window is closed.
                Assert.Equal("eDScsp.exe -Operation ENC_WITH_TPM_CNVRT -TPM_STATUS_MUTATION 1", Sample.TakeToolRuns().Trim());
                Sample.Set("items", "19", "1");
                ManagerTests.Manager(page =>
                {
                    var chip = ManagerTests.Tab<TPMPage>(page, 2);
                    Assert.False(Ui.Find<Control>(chip, "picEncWithTPM").Enabled);
                    Ui.Click(Ui.Find<Control>(chip, "picEncWithoutTPM"));
                });
                Assert.Equal("eDScsp.exe -Operation ENC_WITH_TPM_CNVRT -TPM_STATUS_MUTATION 0", Sample.TakeToolRuns().Trim());
            }
            finally
            {
                Sample.Set("items", "19", "0");
                Sample.Set("system", "TPMStatus", "0");
            }
        }

        [Fact]
        public void TheOptionPackPanelFollowsTheTrialAndActivationIsRefused()
        {
            // An empty TrialStart shows the trial panel and hides MainLayout; lbtrynow swaps them,
            // and lbNum then reads 30.
            Sample.Set("OptionPack", "TrialStart", "");
            try
            {
                ManagerTests.Manager(page =>
                {
                    var packs = ManagerTests.Tab<OptionPackPage>(page, 2);
                    var trial = packs.Controls.OfType<OptionPackTrialPanel>().Single();
                    Assert.True(trial.Visible);
                    Assert.False(Ui.Find<Control>(packs, "MainLayout").Visible);

                    Ui.Click(Ui.Find<Control>(trial, "lbtrynow"));
                    Assert.False(trial.Visible);
                    Assert.True(Ui.Find<Control>(packs, "MainLayout").Visible);
                    Assert.Equal("30", Ui.Find<Control>(packs, "lbNum").Text);

                    // Activation is recorded as refused, and the DTS pack stays OP_ON_TRIAL.
                    Ui.Click(Ui.Find<Control>(Ui.Find<Control>(packs, "ActivationPanel"), "btnActivate"));
                    Assert.Equal("refused", Sample.Get("record", "Activate"));
                    Assert.Equal(OptionPack.Status.OP_ON_TRIAL, OptionPack.Instance.GetStatus(OptionPack.App.DTS));
                });
                // A trial start 31 days back shows lbOptionPackExpired and hides lbNum.
                Sample.Set("OptionPack", "TrialStart", DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd"));
                ManagerTests.Manager(page =>
                {
                    var packs = ManagerTests.Tab<OptionPackPage>(page, 2);
                    Assert.True(Ui.Find<Control>(packs, "lbOptionPackExpired").Visible);
                    Assert.False(Ui.Find<Control>(packs, "lbNum").Visible);
                });
            }
            finally { Sample.Set("OptionPack", "TrialStart", ""); }
        }
    }
}
