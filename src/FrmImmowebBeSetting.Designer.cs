using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmImmowebBeSetting
    {
        private void InitializeComponent()
        {
            Tab1 = this.Place(new UITabControl(), nameof(Tab1), 0, 0, 0);
            Tab1.Dock = DockStyle.Fill;
            Tab1.BringToFront();
            Tab1.TabPages.Add(TabOptions = new TabPage { Name = nameof(TabOptions) });
            Tab1.TabPages.Add(TabFilters = new TabPage { Name = nameof(TabFilters) });

            LblLogin = TabOptions.Place(new UILabel(), nameof(LblLogin), 10, 10, 300);
            LblUsername = TabOptions.Place(new UILabel(), nameof(LblUsername), 20, 40, 100);
            Username = TabOptions.Place(new UITextBox(), nameof(Username), 130, 37, 200);
            LblPassword = TabOptions.Place(new UILabel(), nameof(LblPassword), 20, 70, 100);
            Password = TabOptions.Place(new UITextBox(), nameof(Password), 130, 67, 200);
            Password.UseSystemPasswordChar = true;
            LblOptions = TabOptions.Place(new UILabel(), nameof(LblOptions), 10, 105, 300);
            IsSaveOnlyHasPhone = TabOptions.Place(new UICheckBox(), nameof(IsSaveOnlyHasPhone), 20, 130, 300);
            LblInterval = TabOptions.Place(new UILabel(), nameof(LblInterval), 10, 165, 300);
            LblIntervalList = TabOptions.Place(new UILabel(), nameof(LblIntervalList), 20, 195, 100);
            IntervalListMin = TabOptions.Place(new UITextBox(), nameof(IntervalListMin), 130, 192, 50);
            uiLabel11 = TabOptions.Place(new UILabel(), nameof(uiLabel11), 185, 195, 30, "to");
            IntervalListMax = TabOptions.Place(new UITextBox(), nameof(IntervalListMax), 220, 192, 50);
            LblSecond1 = TabOptions.Place(new UILabel(), nameof(LblSecond1), 275, 195, 80);
            LblIntervalNextPage = TabOptions.Place(new UILabel(), nameof(LblIntervalNextPage), 20, 225, 100);
            IntervalNextPageMin = TabOptions.Place(new UITextBox(), nameof(IntervalNextPageMin), 130, 222, 50);
            uiLabel7 = TabOptions.Place(new UILabel(), nameof(uiLabel7), 185, 225, 30, "to");
            IntervalNextPageMax = TabOptions.Place(new UITextBox(), nameof(IntervalNextPageMax), 220, 222, 50);
            LblSecond2 = TabOptions.Place(new UILabel(), nameof(LblSecond2), 275, 225, 80);
            LblIntervalDetail = TabOptions.Place(new UILabel(), nameof(LblIntervalDetail), 20, 255, 100);
            IntervalDetailMin = TabOptions.Place(new UITextBox(), nameof(IntervalDetailMin), 130, 252, 50);
            uiLabel1 = TabOptions.Place(new UILabel(), nameof(uiLabel1), 185, 255, 30, "to");
            IntervalDetailMax = TabOptions.Place(new UITextBox(), nameof(IntervalDetailMax), 220, 252, 50);
            LblSecond3 = TabOptions.Place(new UILabel(), nameof(LblSecond3), 275, 255, 80);
            BtnReset = TabOptions.Place(new UISymbolButton(), nameof(BtnReset), 20, 295, 150);

            LblPhoneFormat = TabFilters.Place(new UILabel(), nameof(LblPhoneFormat), 10, 10, 120, "Phone format");
            PhoneFormat = TabFilters.Place(new UIComboBox(), nameof(PhoneFormat), 140, 7, 250);
            PhoneFormat.Items.AddRange(new object[] { "+32 4XX XX XX XX", "04XX XX XX XX", "4XX XX XX XX" });
            LblFilterPhoneInitial = TabFilters.Place(new UILabel(), nameof(LblFilterPhoneInitial), 10, 45, 120, "Phone initials");
            FilterPhoneInitial = TabFilters.Place(new UITextBox(), nameof(FilterPhoneInitial), 140, 42, 250);
            FilterPhoneInitialInfo = TabFilters.Place(new UILabel(), nameof(FilterPhoneInitialInfo), 140, 72, 330);
            FilterPhoneInitialInfo.Height = 40;
            LblFilterUrls = TabFilters.Place(new UILabel(), nameof(LblFilterUrls), 10, 120, 300);
            FilterUrls = TabFilters.Place(new UITextBox(), nameof(FilterUrls), 10, 145, 460);
            FilterUrls.Multiline = true;
            FilterUrls.Height = 120;

            Name = nameof(FrmImmowebBeSetting);
            ClientSize = new Size(500, 400);
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmImmowebBeSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
