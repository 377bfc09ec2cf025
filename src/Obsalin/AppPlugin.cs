/*
 * Ties one account to the host: the constructor builds the working form and then the wrapper form
 * around it, and the other methods pass start, stop and count reset on to the working form.
 */
using System;
using System.Threading.Tasks;
using Obsalin.Shared;
using Obsalin.Shared.Plugins;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmCyvoRo FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            this.FrmPlugin = new FrmCyvoRo(account, frmMenu);
            // The working form must be built first, because the wrapper form takes it as an
            // argument.
            this.FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }
        public string Name()
        {
            return Account.Code + Module1.SERT("밭", 352173056) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }
        public void Stop()
        {
            this.FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        /// <summary>
        /// Nothing here is awaited, so FrmPlugin.Start runs synchronously and the returned task
        /// completes once it returns; the catch rethrows the exception unchanged.
        /// </summary>
        public async Task Start()
        {
            try
            {
                FrmPlugin.Start();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

}
