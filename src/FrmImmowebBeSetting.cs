/*
 * Settings dialog that copies an AppSettings object into its controls, lets the user edit them,
 * and writes the edited values back into the shared Session.Cfg. Load fills the controls from
 * Session.Cfg and only then sets SdhInit, so the phone-format and phone-initial handlers rebuild
 * the preview label only after loading. Reset loads a fresh AppSettings into the controls, and any
 * attached change handlers copy some of those values straight into Session.Cfg. The save handler
 * fills blank interval boxes with defaults, converts them to integers and stamps
 * Session.LastUpdate.
 */
using Sunny.UI;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Z.ExtensionMethods;
using Mapster;

namespace Obsalin
{
    /// <summary>
    /// https://www.immoweb.be/fr/recherche/maison/a-vendre
    /// </summary>
    public partial class FrmImmowebBeSetting : UIEditForm
    {
        /// <summary>
        /// Shared session whose Cfg object the handlers read and write directly.
        /// </summary>
        AppSession Session;
        /// <summary>
        /// Stays false while Load runs SetCfg, so the control-change handlers skip
        /// SetFilterPhoneInitial until every control holds its loaded value.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmImmowebBeSetting(AppSession session)
        {
            // Must run before the next lines, which use controls that it creates.
            InitializeComponent();
            Session = session;

            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Adds the form to App.TranslateForms, then applies the current captions at once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        #region Events
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs even before SdhInit is set, so selecting a format during SetCfg already writes
            // it to Session.Cfg.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmImmowebBeSetting_Load(object sender, EventArgs e)
        {
            // SetCfg must finish before SdhInit is set; the label is then built once with the
            // loaded phone format and filter.
            SetCfg(Session.Cfg);

            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings carries the default values, so the controls show defaults until
            // they are saved.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached, so a logged error shows where it failed: 1 phone fields,
            // 2 defaults and trimming, 3 copying into Session.Cfg.
            var index = 0;

            try
            {
                index = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                index = 2;
                // A blank box gets its default before conversion, so an empty IntervalListMin is
                // saved as 45.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "45";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "125";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "15";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "2";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "8";

                // Removes only one trailing semicolon, so "a;b;" becomes "a;b" and "a;;" becomes
                // "a;".
                if (FilterUrls.Text.Right(1) == ";") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                index = 3;
                Session.Cfg.Username = Username.Text;
                // Stored encrypted; SetCfg decrypts it again when filling the form.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                // A non-numeric entry such as "abc" throws here and is logged as "@[3]: …". Fields
                // assigned before it keep their new values, and LastUpdate is not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug($"@[{index}]: {ex.Message}", "Setting - Save");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }
        #endregion

        #region Functions
        /// <summary>
        /// 设置界面
        /// </summary>
        /// <param name="cfg">配置</param>
        public void SetCfg(AppSettings cfg)
        {
            // Fills every control from cfg without writing Session.Cfg itself, although change
            // handlers attached to these controls may do so.
            Username.Text = cfg.Username;
            // Cleared first, so an empty stored password leaves the box blank rather than showing
            // earlier text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves the combo box with no
            // selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (cfg.Password.IsNullOrEmpty() == false) Password.Text = cfg.Password.DecryptRSA("");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // Takes every caption from the current translation; the three seconds labels share one
            // text.
            var ct = CT.Current;

            Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;

            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;

            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;

            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;

            LblFilterUrls.Text = ct.FilterBlockedUrls;

            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// 设置电话匹配格式
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            // Stays empty when either input is blank or an exception occurs, so the label then
            // shows only its suffix and the PhoneInitial caption.
            var initialInfo = "";
            try
            {
                // Writes the space-free text back to the box and to Session.Cfg, so the stored
                // filter never contains spaces.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the part of the selected format text that lies between two markers and
                    // uses it as the prefix for each entry.
                    var x = PhoneFormat.Text.GetBetween(Module1.SERT("⠃", 541009963), Module1.SERT("ﰺ", 1400568851));

                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // Each separated entry becomes prefix + entry + a fixed suffix, and the
                        // results are joined into one preview line.
                        var ary = FilterPhoneInitial.Text.Split(Module1.SERT("㝮", 1913599829));
                        var ls = new List<string>();
                        foreach (var item in ary) ls.Add(x + item + Module1.SERT("\uE806\uE806", 734062718));
                        initialInfo = string.Join(Module1.SERT("澷澻", 636710811), ls);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the label below is still updated.
                App.Debug("FilterPhoneInitial: " + ex.Message, "");
            }

            FilterPhoneInitialInfo.Text = initialInfo + Module1.SERT("쨼쨲", 1480641042) + CT.Current.PhoneInitial;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
