// Stand-in for SunnyUI (Sunny.UI), the control set that NuGet does not serve here: only the members
// this project calls, each control a plain Windows Forms control.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A dialog with OK and Cancel buttons; OK runs the Click handlers a form adds to btnOK, then
    /// closes the dialog with DialogResult.OK.
    /// </summary>
    public class UIEditForm : Form
    {
        protected UISymbolButton btnOK = new UISymbolButton { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        protected UISymbolButton btnCancel = new UISymbolButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public UIEditForm()
        {
            var buttons = new Panel { Height = 36, Dock = DockStyle.Bottom };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox
    {
        public UIComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; }
    }

    /// <summary>One shared instance of each settings class T, read through Current.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }
}
