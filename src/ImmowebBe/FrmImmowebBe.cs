/*
 * Collects leads from a listings site for one session. Start reads the search results page by page
 * and queues each listing whose id is new as a LeadTarget. It then reads each listing's user and
 * adds or updates a Lead, pausing a random number of seconds between requests. Counters, queue,
 * seen ids, results, logs and the page number all live in Session, so a later Start goes on where
 * the last one stopped. Each log line, and the end of a run, redraws the counters label, grid and
 * log list through ShowData.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using Sunny.UI;

namespace Obsalin.ImmowebBe
{
    /// <summary>
    /// The working form: the search inputs, the leads, the logs and the counters of one session.
    /// </summary>
    public partial class FrmImmowebBe : Form
    {
        /// <summary>
        /// Holds everything a run reads and changes; the settings dialog and the tests work on this
        /// same object.
        /// </summary>
        public readonly AppSession Session;

        /// <summary>
        /// One client shared by every instance of the form.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();
        private readonly Random Rnd = new Random();

        private UILabel LblSearchKeyword;
        private UITextBox SearchKeyword;
        private UILabel LblCategory;
        private UITextBox Category;
        private UILabel LblTargetLimit;
        private UITextBox TargetLimit;
        private UISymbolButton BtnSettings;
        private UILabel LblCount;
        private DataGridView GridLeads;
        private ListBox ListLogs;

        /// <summary>
        /// Builds the controls before touching them, then a session for the account's code and id
        /// with fresh default settings.
        /// </summary>
        public FrmImmowebBe(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            // Start reads the target back from this box, so the box shows the session's value
            // until the user edits it.
            TargetLimit.Text = Session.TargetLimit.ToString();
            ShowData();
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmImmowebBeSetting(Session)) frm.ShowDialog();
        }

        /// <summary>
        /// Only the counters go back to zero; results, seen ids, queue and page stay. The next run
        /// therefore skips listings already seen and counts toward TargetLimit afresh.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }

        /// <summary>
        /// Collects leads from the search results of the site at IMMOWEB_URL, from Session.Page on,
        /// until JmlInsert reaches TargetLimit, a page comes back empty or the form is closed.
        /// </summary>
        public async void Start()
        {
            // Set before the first await, so a second call during a run returns at once.
            if (Session.IsProcessing) return;
            Session.IsProcessing = true;
            // The tests point this variable at a local server.
            var url = Environment.GetEnvironmentVariable("IMMOWEB_URL") ?? "https://www.immoweb.be";
            try
            {
                Session.SearchKeyword = SearchKeyword.Text;
                Session.Category = Category.Text;
                // A target that is not a number throws here and lands in the outer catch, logged
                // as a page error.
                Session.TargetLimit = Convert.ToInt32(TargetLimit.Text);
                var cfg = Session.Cfg;
                // Checked between steps only, so closing the form ends the run after the request
                // in flight, not during it.
                while (!IsDisposed && Session.JmlInsert < Session.TargetLimit)
                {
                    if (Session.Targets.Count == 0)
                    {
                        var json = await Http.GetStringAsync($"{url}/en/search-results/{Uri.EscapeDataString(Session.Category)}?keyword={Uri.EscapeDataString(Session.SearchKeyword)}&page={Session.Page}");
                        var listings = JObject.Parse(json)["results"].ToList();
                        AddLog($"Page {Session.Page}: {listings.Count} listings");
                        // An empty page ends the run without advancing Page, so the next Start
                        // asks for the same page again.
                        if (listings.Count == 0) break;
                        foreach (var listing in listings)
                        {
                            var id = (string)listing["id"];
                            // A listing seen earlier in the session is counted as ignored and is
                            // not queued again.
                            if (Session.ListIds.Contains(id))
                            {
                                Session.JmlIgnored++;
                                continue;
                            }
                            Session.ListIds.Add(id);
                            Session.Targets.Add(new LeadTarget { Id = id, UserId = (int)listing["user_id"] });
                        }
                        Session.Page++;
                        await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                        // Goes back to the loop test, so reaching TargetLimit stops the run before
                        // any queued detail is read.
                        continue;
                    }

                    var target = Session.Targets[0];
                    // Removed before its request, so a failed listing is not retried.
                    Session.Targets.RemoveAt(0);
                    await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                    try
                    {
                        // A failed request, such as a 404 for an unknown user, is logged under the
                        // listing id and the run goes on. Other exceptions end the run through the
                        // outer catch.
                        var user = JsonConvert.DeserializeObject<ImmowebUser>(await Http.GetStringAsync($"{url}/api/v1/users/{target.UserId}")).data;
                        SaveLead(user);
                    }
                    catch (HttpRequestException ex)
                    {
                        Error($"Listing {target.Id}", ex);
                    }
                    // After the last queued listing, there is one more pause before the next page
                    // is requested.
                    if (Session.Targets.Count == 0) await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                }
            }
            catch (Exception ex)
            {
                Error($"Page {Session.Page}", ex);
            }
            // Reached both when the loop ends and after an error, so a later Start is not blocked.
            Session.IsProcessing = false;
            Session.SetData(Session.Results, Session.Logs);
            ShowData();
        }

        private void SaveLead(ImmowebUserData user)
        {
            if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.phone))
            {
                Session.JmlIgnored++;
                AddLog($"Ignored, no phone: {user.name}");
                return;
            }
            // Leads are matched by user id, so two listings of one user give one insert and one
            // update.
            var lead = Session.Results.FirstOrDefault(l => l.Id == user.id);
            if (lead == null)
            {
                Session.Results.Add(lead = new Lead { Id = user.id });
                Session.JmlInsert++;
            }
            else Session.JmlUpdate++;
            // An update overwrites name and phone with the latest values.
            lead.Name = user.name;
            lead.Phone = user.phone;
            AddLog($"Lead: {user.name} {user.phone}");
        }

        /// <summary>
        /// Next excludes its upper bound, so max + 1 makes max reachable: Wait(2, 8) pauses 2 to 8
        /// whole seconds, and Wait(0, 0) does not pause. A min above max makes Next throw, which
        /// ends the run.
        /// </summary>
        private Task Wait(int min, int max) => Task.Delay(Rnd.Next(min, max + 1) * 1000);

        private void AddLog(string message)
        {
            Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
            ShowData();
        }

        private void Error(string step, Exception ex)
        {
            AddLog($"{step}: {ex.Message}");
            App.Debug(ex.Message, "ImmowebBe - " + step);
        }

        /// <summary>Shows the counters, leads and logs; nothing once the form is closed.</summary>
        private void ShowData()
        {
            if (IsDisposed) return;
            LblCount.Text = $"Insert: {Session.JmlInsert}   Update: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}";
            // A new list is built on each call, so the grid rebinds to the current results.
            GridLeads.DataSource = Session.Results.ToList();
            ListLogs.DataSource = Session.Logs.Select(l => $"{l.Time:HH:mm:ss} {l.Message}").ToList();
        }
    }
}
