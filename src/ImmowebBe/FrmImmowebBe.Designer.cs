using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin.ImmowebBe
{
    partial class FrmImmowebBe
    {
        private void InitializeComponent()
        {
            var top = new Panel { Name = "PnlTop", Dock = DockStyle.Top, Height = 70 };
            LblSearchKeyword = top.Place(new UILabel(), nameof(LblSearchKeyword), 10, 10, 70, "Keyword");
            SearchKeyword = top.Place(new UITextBox(), nameof(SearchKeyword), 80, 7, 150);
            LblCategory = top.Place(new UILabel(), nameof(LblCategory), 240, 10, 70, "Category");
            Category = top.Place(new UITextBox(), nameof(Category), 310, 7, 120);
            LblTargetLimit = top.Place(new UILabel(), nameof(LblTargetLimit), 440, 10, 50, "Target");
            TargetLimit = top.Place(new UITextBox(), nameof(TargetLimit), 490, 7, 50);
            BtnSettings = top.Place(new UISymbolButton(), nameof(BtnSettings), 560, 5, 90, "Settings");
            LblCount = top.Place(new UILabel(), nameof(LblCount), 10, 40, 500);

            GridLeads = this.Place(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true }, nameof(GridLeads), 0, 0, 0);
            ListLogs = this.Place(new ListBox { Dock = DockStyle.Bottom, Height = 120 }, nameof(ListLogs), 0, 0, 0);
            Controls.Add(top);

            Name = nameof(FrmImmowebBe);
            Text = "immoweb.be";
            ClientSize = new Size(680, 460);
            BtnSettings.Click += BtnSettings_Click;
        }
    }
}
