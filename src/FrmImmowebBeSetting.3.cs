using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmImmowebBeSetting : UIEditForm
    {
        private AppSession Session;

        private bool SdhInit = false;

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

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="session">Sessie</param>
        public FrmImmowebBeSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// PhoneFormat_SelectedIndexChanged
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// FrmAutomartLkSetting_Load
        /// </summary>
        private void FrmAutomartLkSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);

            SdhInit = true;

            SetFilterPhoneInitial();
        }

        /// <summary>
        /// BtnReset_Click
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }

        /// <summary>
        /// IsSaveOnlyHasPhone_CheckedChanged
        /// </summary>
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// FilterPhoneInitial_TextChanged
        /// </summary>
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// SetCfg
        /// </summary>
        /// <param name="cfg"></param>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
            {
                Password.Text = Extensions.DecryptRSA(cfg.Password, Module1.SERT("", 1606738846));
            }

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// TranslateForm
        /// <para></para>
        /// Deze indien nodig bij elk form implementeren.
        /// </summary>
        public void TranslateForm()
        {
            var t = BaseConfig<CT>.Current;

            this.Text = t.Options;
            this.TabOptions.Text = t.Options;
            this.TabFilters.Text = t.Filters;

            this.LblLogin.Text = t.Login;
            this.LblUsername.Text = t.Username;
            this.LblPassword.Text = t.Password;
            this.LblOptions.Text = t.Options;
            this.IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
            this.LblInterval.Text = t.Interval;
            this.LblIntervalList.Text = t.GetDetail;
            this.LblIntervalNextPage.Text = t.NextPage;
            this.LblIntervalDetail.Text = t.GetDetail;
            this.LblSecond1.Text = t.Seconds;
            this.LblSecond2.Text = t.Seconds;
            this.LblSecond3.Text = t.Seconds;
            this.LblFilterUrls.Text = t.FilterBlockedUrls;
            this.BtnReset.Text = t.ResetDefault;
        }

        /// <summary>
        /// SetFilterPhoneInitial
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string s = Module1.SERT("", 231780765);
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("\u1148", 1596920175), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    var f = PhoneFormat.Text;
                    string b = Module1.SERT("⠃", 541009963);
                    var x = StringHelper.GetBetween(f, b, Module1.SERT("ﰺ", 1400568851));

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] n = Extensions.Split(FilterPhoneInitial.Text, Module1.SERT("㝮", 1913599829), StringSplitOptions.None);

                        var si = new List<string>();
                        foreach (string item in n)
                        {
                            si.Add(x + item + Module1.SERT("\uE806\uE806", 734062718));
                        }

                        s = string.Join(Module1.SERT("澷澻", 636710811), si);
                    }
                }
            }
            catch (Exception e)
            {
                App.Debug(Module1.SERT("", 1894258835) + e.Message, Module1.SERT("", 673137402));
            }

            FilterPhoneInitialInfo.Text = s + Module1.SERT("쨼쨲", 1480641042) + BaseConfig<CT>.Current.PhoneInitial;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
