/*
 * Wraps one account as a plugin: the constructor builds the main ImmowebBe form and a template
 * form linked to it, and Start, Stop and ResetCount forward to the main form. Name joins the
 * account code and id with a separator decoded by SERT.
 */
using Obsalin.Shared;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Obsalin.Shared.Account Account;

        public readonly ImmowebBe.FrmImmowebBe FrmPlugin;

        public readonly ImmowebBe.FrmTemplate FrmTemplate;

        public AppPlugin(Obsalin.Shared.Account account, dynamic frmMenu)
        {
            this.Account = account;
            this.FrmPlugin = new ImmowebBe.FrmImmowebBe(account, frmMenu);
            // FrmTemplate receives FrmPlugin, so FrmPlugin must be assigned first.
            this.FrmTemplate = new ImmowebBe.FrmTemplate(account, frmMenu, this.FrmPlugin);
        }

        public string Name()
        {
            return this.Account.Code + Module1.SERT("䅈", 7422305) + this.Account.Id;
        }

        public ImmowebBe.FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }

        public async Task Start()
        {
            this.FrmPlugin.Start();
        }

        public void Stop()
        {
            this.FrmPlugin.Close();
        }

        public void ResetCount()
        {
            this.FrmPlugin.ResetCount();
        }
    }
}
