/*
 * Server access for the wallet settings. One call reads them, with the response objects typed as
 * BLWalletSettingsEditable; the other sends an edited copy back in transport form. Callers get the
 * raw AsyncCallEventArgs, which WalletSettingsService unpacks.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal class WalletSettingsRepositary : BaseRepository
    {
        public WalletSettingsRepositary(IServer server) : base(server)
        {
        }

        public async Task<AsyncCallEventArgs> GetWalletSettings()
        {
            return await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_WALLET_EXCHANGE_SETTINGS,
                server,
                typeof(BLWalletSettingsEditable)
            );
        }

        public Task<AsyncCallEventArgs> SetWalletSettings(BLWalletSettingsEditable walletSettings)
        {
            // No result type is given, so only the outcome of the call reaches the caller.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_WALLET_EXCHANGE_SETTINGS,
                server,
                new object[] { walletSettings.CreateTransport() }
            );
        }
    }
}
