using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own server, closed in
        /// Dispose. This initializer runs before the constructor sets IMMOWEB_URL.
        /// </summary>
        private readonly HttpListener Server = ImmowebServer.Program.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.json"), "http://localhost:5091/");

        public PluginTests()
        {
            Environment.SetEnvironmentVariable("IMMOWEB_URL", "http://localhost:5091");
        }

        public void Dispose() => Server.Close();

        public static AppPlugin Plugin() => new AppPlugin(new Account { Code = "test", Id = "7" }, null);

        /// <summary>
        /// Searches nested controls too; Single throws unless exactly one control has the name.
        /// </summary>
        public static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>Starts a run from the form's inputs with no waits.</summary>
        private static AppSession Start(AppPlugin plugin, int targetLimit)
        {
            var cfg = plugin.FrmPlugin.Session.Cfg;
            // Zero makes every Wait a Task.Delay(0).
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
            Get<TextBox>(plugin.FrmPlugin, "SearchKeyword").Text = "villa";
            Get<TextBox>(plugin.FrmPlugin, "Category").Text = "house";
            Get<TextBox>(plugin.FrmPlugin, "TargetLimit").Text = targetLimit.ToString();
            // Start's awaits resume through this context, so the run only advances while messages
            // are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            plugin.Start();
            return plugin.FrmPlugin.Session;
        }

        /// <summary>Pumps the form's messages until the run ends.</summary>
        private static AppSession Pump(AppSession session)
        {
            // A run still going after 30 seconds fails the assert below.
            var until = DateTime.Now.AddSeconds(30);
            while (session.IsProcessing && DateTime.Now < until) Application.DoEvents();
            Assert.False(session.IsProcessing);
            return session;
        }

        private static AppSession Run(AppPlugin plugin, int targetLimit)
        {
            Start(plugin, targetLimit);
            plugin.Start(); // during the run: must do nothing
            return Pump(plugin.FrmPlugin.Session);
        }

        private static void AssertCounts(AppSession session, int insert, int update, int ignored)
        {
            Assert.Equal((insert, update, ignored), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        }

        [Fact]
        public void StartCollectsLeadsPageByPageUpToTargetLimit()
        {
            var plugin = Plugin();
            // With target 2, the run stops after two inserts from page 1, leaving Page at 2.
            var session = Run(plugin, 2);
            AssertCounts(session, 2, 0, 0);
            Assert.Equal(new[] { "Anna Peeters", "Immo Brussel" }, session.Results.Select(l => l.Name));
            Assert.Equal(2, session.Page);

            // The second run goes on from Page 2, and its counts add to the first run's. Six
            // listings on two pages give four new users, one repeat user as an update, and listing
            // 108, whose user request fails and is logged. Page 3 is empty, so Page stays 3.
            session = Run(plugin, 10);
            AssertCounts(session, 4, 1, 0);
            Assert.Equal(new[] { 1, 2, 3, 4 }, session.Results.Select(l => l.Id));
            Assert.Equal("0470 11 22 33", session.Results[0].Phone);
            Assert.Equal(3, session.Page);
            Assert.Contains(session.Logs, l => l.Message.StartsWith("Listing 108:"));
            Assert.Equal("Insert: 4   Update: 1   Ignored: 0", Get<Label>(plugin.FrmPlugin, "LblCount").Text);

            // Back to page 1 with the seen ids kept, all six listings count as ignored while the
            // earlier counts stay.
            session.Page = 1;
            AssertCounts(Run(plugin, 10), 4, 1, 6);
        }

        [Fact]
        public void StartWithIsSaveOnlyHasPhoneIgnoresUsersWithoutPhone()
        {
            var plugin = Plugin();
            // The user without a phone now counts as ignored instead of inserted, so lead 3 is
            // missing.
            plugin.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = true;
            var session = Run(plugin, 10);
            AssertCounts(session, 3, 1, 1);
            Assert.Equal(new[] { 1, 2, 4 }, session.Results.Select(l => l.Id));
        }

        [Fact]
        public void StopClosesWorkingFormAndEndsRunAtNextStep()
        {
            var plugin = Plugin();
            plugin.PluginForm().Show();
            var session = Start(plugin, 10);
            // Stop leaves the working form disposed; the loop sees that at its next test and ends
            // before any user is read.
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            Pump(session);
            Assert.Empty(session.Results);
        }

        [Fact]
        public void NameJoinsAccountCodeAndId()
        {
            var name = Plugin().Name();
            Assert.StartsWith("test", name);
            Assert.EndsWith("7", name);
            // Six characters are the four of the code, the one of the id and exactly one between
            // them.
            Assert.Equal(6, name.Length);
        }

        [Fact]
        public void ResetCountZeroesAndShowsCounters()
        {
            var plugin = Plugin();
            plugin.FrmPlugin.Session.JmlInsert = 3;
            plugin.FrmPlugin.Session.JmlUpdate = 2;
            plugin.FrmPlugin.Session.JmlIgnored = 1;
            plugin.ResetCount();
            AssertCounts(plugin.FrmPlugin.Session, 0, 0, 0);
            Assert.Equal("Insert: 0   Update: 0   Ignored: 0", Get<Label>(plugin.FrmPlugin, "LblCount").Text);
        }
    }
}
