// Example host: a small window standing in for the host program that loads the plug-in.
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

static class Program
{
    [STAThread]
    static void Main() => Application.Run(new FrmMenu());
}

/// <summary>The host's window, handed to the plug-in as its frmMenu.</summary>
class FrmMenu : Form
{
    public FrmMenu()
    {
        var plugin = new AppPlugin(new Account { Code = "demo", Id = "1" }, this);
        Text = plugin.Name();
        ClientSize = new System.Drawing.Size(330, 40);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        foreach (var (text, run) in new (string, Action)[] { ("Start", () => plugin.Start()), ("Stop", plugin.Stop), ("Reset count", plugin.ResetCount) })
        {
            var button = new Button { Text = text, Width = 100 };
            button.Click += (s, e) => run();
            buttons.Controls.Add(button);
        }
        Controls.Add(buttons);
        Load += (s, e) => plugin.PluginForm().Show(this);
    }
}
