/*
 * Hosts the working form as a borderless child that fills this window, taking over its title and
 * size. TopLevel is switched off before the form is added to Controls, because a top-level form
 * cannot be a child control.
 */
using System.Windows.Forms;
using Obsalin.Shared;

namespace Obsalin.ImmowebBe
{
    /// <summary>The form the host shows, holding the working form inside it.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmImmowebBe frmPlugin)
        {
            Name = nameof(FrmTemplate);
            Text = frmPlugin.Text;
            ClientSize = frmPlugin.ClientSize;
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }
}
