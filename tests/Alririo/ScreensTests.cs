using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alririo.Empowering.eDataSecurity.Plugin;
using Alririo.Empowering.eDataSecurity.Plugin.FingerPrint;
using TransDropDownForm = Alririo.Empowering.Windows.Forms.TransDropDownForm;
using Xunit;

namespace Tests
{
    /// <summary>Screens nothing in the project opens, through their own code.</summary>
    public class ScreensTests
    {
        /// <summary>Picks an item of the open drop-down list the way a click on it does.</summary>
        static void Pick(int index)
        {
            var list = Application.OpenForms.OfType<TransDropDownForm>().Single();
            Assert.True(Ui.Until(() => list.Visible));
            var item = (Rectangle)typeof(TransDropDownForm).GetMethod("ItemBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { index });
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.X + 2, item.Y + 2, 0) });
        }

        [Fact]
        public void TheOldWidgetShowsTheDiskAndStoresTheAutoLockChoice()
        {
            Ui.Run(() =>
            {
                Sample.Set("items", "18", "2");
                Sample.Set("items", "24", "30");
                using (var widget = new PSDwidget())
                {
                    widget.Show();
                    Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbStatusOpen"), Ui.Find<Control>(widget, "mgrdPSDStatus").Text);
                    var period = Ui.Find<Button>(widget, "btnAutoLockPeriod");
                    Assert.Equal("30", period.Text);
                    period.PerformClick();
                    Pick(3);
                    Assert.Equal("10", period.Text);
                    Assert.Equal("10", Sample.Get("items", "24"));
                }
            });
        }

        [Fact]
        public void TheOldWidgetOpensWhileTheDiskIsCopied()
        {
            Ui.Run(() =>
            {
                Sample.Set("system", "CCPSDStatus", "5");
                try
                {
                    using (var widget = new PSDwidget())
                    {
                        widget.Show();
                        // Activation, as a click on the widget gives it (no window manager here to raise it).
                        typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(widget, new object[] { EventArgs.Empty });
                        Assert.False(Ui.Find<Button>(widget, "btnAutoLockPeriod").Enabled);
                    }
                }
                finally { Sample.Set("system", "CCPSDStatus", "0"); }
            });
        }

        [Fact]
        public void CaptionsFollowAGroupBox()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var group = new GroupBox();
                    group.Controls.Add(new Label { Name = "lbAbout", Tag = "eDSmanager" });
                    group.Controls.Add(new Label { Name = "lbSecureDisk", Tag = "eDSmanager" });
                    form.Controls.Add(group);
                    var after = new Label { Name = "lbSecuritySettings", Tag = "eDSmanager" };
                    form.Controls.Add(after);
                    IniFile.LoadFormUI(form);
                    Assert.Equal(IniFile.get_INIValue("eDSmanager", "lbSecuritySettings"), after.Text);
                }
            });
        }

        [Fact]
        public void TheFingerprintPasswordNeedsTheSupervisorPassword()
        {
            Ui.Run(() =>
            {
                Sample.Set("record", "FPSuPwd", "");
                using (var form = new FingerPrintSetSuPswdForm())
                using (var dialogs = new Dialogs())
                {
                    form.Show();
                    var password = Ui.Find<TextBox>(form, "txtPassword");
                    password.Text = "guess";
                    Ui.Find<System.Windows.Forms.Button>(form, "lbOK").PerformClick();
                    Assert.Equal(IniFile.get_INIValue("ERROR", "err_title"), dialogs.Seen.Single());
                    Assert.Equal("", password.Text);
                    Assert.Equal("", Sample.Get("record", "FPSuPwd"));

                    password.Text = "supervisor";
                    Ui.Find<System.Windows.Forms.Button>(form, "lbOK").PerformClick();
                    Assert.Equal("supervisor", Sample.Get("record", "FPSuPwd"));
                    Assert.Equal(IniFile.get_INIValue("ERROR", "err_title_info"), dialogs.Seen.Last());
                    Assert.True(form.IsDisposed || !form.Visible);
                }
                // The fingerprint software refuses: an error, not a success.
                Sample.Set("record", "FPSuPwd", "");
                Sample.Set("system", "FPInstalled", "0");
                try
                {
                    using (var form = new FingerPrintSetSuPswdForm())
                    using (var dialogs = new Dialogs())
                    {
                        form.Show();
                        Ui.Find<TextBox>(form, "txtPassword").Text = "supervisor";
                        Ui.Find<System.Windows.Forms.Button>(form, "lbOK").PerformClick();
                        Assert.Equal(IniFile.get_INIValue("ERROR", "err_title"), dialogs.Seen.Single());
                        Assert.Equal("", Sample.Get("record", "FPSuPwd"));
                    }
                }
                finally { Sample.Set("system", "FPInstalled", "1"); }
            });
        }
    }
}
