/*
 * Drives the remote-system edit form. The constructor wraps the report's parameters in a
 * RemoteSystemBean and wires this class's Save and ChangeWallets into it as callbacks. Call fills
 * the bean's combo sources from the session cache and shows the form. Later, the form invokes
 * ChangeWallets when checked wallets change and Save to persist them. The bean is the only state
 * shared between the form and this logic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal class RemoteSystemActionLogic
    {
        private readonly IServer server;
        private readonly RemoteSystemBean bean;

        public RemoteSystemActionLogic(RemoteSystemReport remoteSystem)
        {
            server = remoteSystem.Server;
            bean = new RemoteSystemBean
            {
                Parameters = new BLRemoteSystemParameters(remoteSystem),
                Save = Save,
                ChangeWallets = ChangeWallets
            };
        }

        public void Call()
        {
            BLSessionData blSessionData = SessionDataCache.Instance[server];
            BLRemoteSystemParameters parameters = bean.Parameters;
            // Only wallet types with the GeneralPoints attribute can be chosen, both for the
            // checked list and for the default.
            var walletTypes = blSessionData.GetWalletTypes(WalletAttributes.GeneralPoints);

            bean.WalletItems = walletTypes.CreateCheckedComboDictionaryItems(parameters.Wallets);
            bean.DefaultWalletItems = walletTypes.CreateComboDictionaryItems(parameters.DefaultWallet);
            // Each currency code maps to its own string cast, which the form uses as display text.
            bean.Currencies = blSessionData.CurrencyCodes.ToDictionary(code => code, code => (string) code);

            RemoteSystemForm remoteSystemForm = new(bean);
            remoteSystemForm.Show();
        }
        
        /// <summary>
        /// Rebuilds the default-wallet choices from the wallets currently checked. For example, if
        /// A and B are checked and A is the default, the list becomes A and B with A kept. If C was
        /// the default, the list is A and B with no key passed for selection.
        /// </summary>
        private void ChangeWallets()
        {
            IDictionary<BLBaseGUID, string> wallets = new Dictionary<BLBaseGUID, string>();
            foreach (ComboDictionaryItem<BLBaseGUID> walletItem in bean.WalletItems.SelectedItems)
            {
                wallets.Add(walletItem.Key, walletItem.Value);
            }
            var defaultWallet = bean.DefaultWalletItems.SelectedKey;
            
            // The null test guards ContainsKey, which throws on a null key.
            if (defaultWallet is not null && wallets.ContainsKey(defaultWallet))
            {
                bean.DefaultWalletItems = wallets.CreateComboDictionaryItems(defaultWallet);  
            }
            else
            {
                bean.DefaultWalletItems = wallets.CreateComboDictionaryItems();
            }
        }

        /// <summary>
        /// Selections live only in the bean's combo objects until this point. They must be copied
        /// into parameters before CreateTransport, or the old wallets would be sent.
        /// </summary>
        private void Save()
        {
            var parameters = bean.Parameters;
            parameters.Wallets = bean.WalletItems.SelectedKeys;
            parameters.DefaultWallet = bean.DefaultWalletItems.SelectedKey;

            // The call is asynchronous, so the form learns the outcome only through
            // SavingCompleted.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_REMOTE_SYSTEM,
                server,
                new object[] {parameters.CreateTransport()},
                SavingCompleted);
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The callback may be unset if the form never assigned it. IsLoaded is passed as the
            // success flag.
            bean.UpdateGuiAfterSaving?.Invoke(eventArgs.IsLoaded);
        }
    }
}
