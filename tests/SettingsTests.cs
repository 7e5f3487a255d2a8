/*
 * Checks the settings dialog against the working form's session. Each test makes a new plug-in and
 * sets Session.Cfg or the dialog's controls by name. It then compares what the dialog shows, or
 * what OK writes back. Plugin and Get come from PluginTests through using static; no server is
 * needed because no run starts.
 */
using System.Windows.Forms;
using Xunit;
using static Obsalin.Tests.PluginTests;

namespace Obsalin.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// A new instance per test, so settings changed by one test don't reach another.
        /// </summary>
        private readonly AppPlugin Plugin = PluginTests.Plugin();

        /// <summary>
        /// Read each time, so the asserts see what OK wrote into the session.
        /// </summary>
        private AppSettings Cfg => Plugin.FrmPlugin.Session.Cfg;

        /// <summary>Opens the settings dialog on the working form's session.</summary>
        private FrmImmowebBeSetting Open()
        {
            var frm = new FrmImmowebBeSetting(Plugin.FrmPlugin.Session);
            // Show, unlike ShowDialog, returns at once, and it raises Load, which fills the
            // controls.
            frm.Show();
            return frm;
        }

        private static string Text(Form frm, string name) => Get<Control>(frm, name).Text;

        private static void Set(Form frm, string name, string text) => Get<Control>(frm, name).Text = text;

        [Fact]
        public void ShowsSessionCfg()
        {
            Cfg.Username = "anna";
            Cfg.IntervalDetailMax = 9;
            Cfg.IsSaveOnlyHasPhone = true;
            Cfg.FilterUrls = "a.com;b.com";
            using (var frm = Open())
            {
                Assert.Equal("anna", Text(frm, "Username"));
                Assert.Equal("9", Text(frm, "IntervalDetailMax"));
                Assert.True(Get<CheckBox>(frm, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("a.com;b.com", Text(frm, "FilterUrls"));
            }
        }

        [Fact]
        public void OkSavesEditsWithPasswordEncrypted()
        {
            using (var frm = Open())
            {
                Set(frm, "Username", "bram");
                Set(frm, "Password", "secret");
                Set(frm, "IntervalListMin", "3");
                Get<ComboBox>(frm, "PhoneFormat").SelectedIndex = 1;
                Get<CheckBox>(frm, "IsSaveOnlyHasPhone").Checked = true;
                // Clicking OK runs the form's save handler; the using block then disposes the
                // dialog.
                Get<Button>(frm, "btnOK").PerformClick();
            }
            Assert.Equal("bram", Cfg.Username);
            Assert.Equal(3, Cfg.IntervalListMin);
            Assert.Equal("04XX XX XX XX", Cfg.PhoneFormat);
            Assert.True(Cfg.IsSaveOnlyHasPhone);
            // The password is stored altered in Cfg, yet reopening the dialog shows it as typed,
            // so the dialog turns it back.
            Assert.NotEqual("secret", Cfg.Password);
            using (var frm = Open()) Assert.Equal("secret", Text(frm, "Password"));
        }

        [Fact]
        public void OkFillsEmptyIntervalsAndCutsTrailingSemicolon()
        {
            using (var frm = Open())
            {
                foreach (var name in new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" })
                    Set(frm, name, "");
                Set(frm, "FilterUrls", "a.com;b.com;");
                Get<Button>(frm, "btnOK").PerformClick();
            }
            // Worked example: blank interval boxes come back as 45 to 125, 1 to 15 and 2 to 8
            // seconds for list, next page and detail.
            Assert.Equal(new[] { 45, 125, 1, 15, 2, 8 }, new[] { Cfg.IntervalListMin, Cfg.IntervalListMax, Cfg.IntervalNextPageMin, Cfg.IntervalNextPageMax, Cfg.IntervalDetailMin, Cfg.IntervalDetailMax });
            Assert.Equal("a.com;b.com", Cfg.FilterUrls);
        }

        [Fact]
        public void ResetShowsNewAppSettings()
        {
            Cfg.Username = "anna";
            Cfg.IntervalListMax = 99;
            Cfg.FilterUrls = "";
            using (var frm = Open())
            {
                // Reset fills the controls from a new AppSettings rather than from the session.
                Get<Button>(frm, "BtnReset").PerformClick();
                var defaults = new AppSettings();
                Assert.Equal("", Text(frm, "Username"));
                Assert.Equal(defaults.IntervalListMax.ToString(), Text(frm, "IntervalListMax"));
                Assert.Equal(defaults.FilterUrls, Text(frm, "FilterUrls"));
            }
        }
    }
}
