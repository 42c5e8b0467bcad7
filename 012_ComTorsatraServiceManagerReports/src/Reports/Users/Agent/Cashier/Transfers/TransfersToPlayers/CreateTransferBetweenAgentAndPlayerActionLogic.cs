/*
 * Drives the agent-to-player transfer dialog. Call fills a shared TransferBean and opens
 * TransferToPlayerForm, and the form reaches back into this class through delegates stored on that
 * bean. Picking a direction loads the wallets the transfer may use. Picking a wallet loads the
 * agent balance and then the player balance. Saving posts the transfer. Each step goes through
 * SimplifiedServiceCall.AsyncCall with a completion handler that writes results onto the bean and
 * raises one of its callbacks. The transferType field is shared state: TransferTypeChanged and
 * Validate set it from the combo, and Save sends it.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Dictionaries = Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    class CreateTransferBetweenAgentAndPlayerActionLogic
    {
        private readonly BLAgentReferredPlayer refPlayer;
        private readonly BLAgentSummaryInfo agentSummaryInfo;

        private readonly IServer server;
        private readonly TransferBean bean;

        /// <summary>
        /// Direction chosen in the combo. It stays unset until TransferTypeChanged or Validate has
        /// run, so Save relies on one of them having run first.
        /// </summary>
        private BLBaseGUID transferType;

        public CreateTransferBetweenAgentAndPlayerActionLogic(BLAgentReferredPlayer refPlayer, BLAgentSummaryInfo agentSummaryInfo)
        {
            this.refPlayer = refPlayer;
            this.agentSummaryInfo = agentSummaryInfo;
            // Every service call in this class goes to the server the referred player belongs to.
            this.server = refPlayer.Server;

            // TransferToPlayerForm receives only the bean, so these four delegates are how the
            // form calls back into this logic.
            bean = new TransferBean
                   {
                           TransferTypeChanged = TransferTypeChanged,
                           WalletChanged = WalletChanged,
                           Validate = Validate,
                           Save = Save
                   };
        }

        public void Call()
        {
            bean.Referrer = agentSummaryInfo.AgentLogin;
            // Without a player login, User keeps whatever value the bean already held.
            if (refPlayer.PlayerLogin != null)
                bean.User = refPlayer.PlayerLogin.ToString();
            // Each call starts the dialog at a zero amount, which Validate rejects until the user
            // enters a positive value.
            bean.TransferAmount = 0;
            bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            var directionTypes = Dictionaries.AllDictionaries.Instance.GetDictionary("DYID_TRANSFER_DIRECTION_TYPES", server);
            // The selected key of these combo items is what TransferTypeChanged and Validate read
            // as the transfer direction.
            bean.TransferTypesItems = ComboHelper.CreateComboDictionaryItems((System.Collections.Generic.IDictionary<BLBaseGUID, string>)directionTypes);

            var trForm = new TransferToPlayerForm(bean);
            trForm.Show();
        }

        private BLBaseGUID AgentId => agentSummaryInfo.Guid;

        /// <summary>
        /// PlayerId is the player's own GUID, which is distinct from refPlayer.Guid; Save sends
        /// refPlayer.Guid separately as its first argument.
        /// </summary>
        private BLBaseGUID PlayerId => refPlayer.Player.Guid;

        private void TransferTypeChanged()
        {
            transferType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.TransferTypesItems);
            var transferDirectionTypes = GetTransferDirectionTypes(server);

            // Incoming loads the player's visible external wallets and outgoing loads the agent's
            // visible cash wallets. Both results land in UserWalletsLoadingCompleted.
            if (transferType.Equals(transferDirectionTypes.Incoming))
            {
                SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS, server, new object[] {PlayerId}, UserWalletsLoadingCompleted);
            }
            else if (transferType.Equals(transferDirectionTypes.Outgoing))
            {
                SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS, server, new object[] {AgentId}, UserWalletsLoadingCompleted);
            }
            else
            {
                // Any direction other than the server's Incoming and Outgoing constants stops here
                // with an exception, so no wallet request is made.
                throw new TorsatraException($"Unsupported transfer type: {transferType}");
            }
        }

        /// <summary>
        /// The Incoming and Outgoing constants are read per server from the session cache each time
        /// they are needed.
        /// </summary>
        private static ServerConstants.BLTransferDirectionTypes GetTransferDirectionTypes(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.TransferDirectionTypes;
        }

        private void WalletChanged()
        {
            // Requires SelectedWalletType to be set. Its GUID fixes both the currency label and
            // the wallet whose balances are requested.
            bean.CurrencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(bean.SelectedWalletType.Guid);
            // Only the agent balance is requested here. The player balance follows from
            // AgentBalanceLoadingCompleted, so the two always arrive in that order.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AGENTS_BALANCES,
                                            server,
                                            new object[] {bean.SelectedWalletType.Guid, TLConverter.PrepareGUIDArray(AgentId)},
                                            AgentBalanceLoadingCompleted);
        }

        private void UserWalletsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // Only the first returned object is used.
                var userWallets = eventArgs.Objects.Cast<BLUserWallets>().First();
                var sessionData = SessionDataCache.Instance[server];
                // Wallet IDs are mapped to wallet types through the session cache, and only types
                // flagged External are offered.
                bean.WalletTypes = userWallets.Wallets.Select(walletId => sessionData.GetWalletType(walletId)).Where(wallet => wallet.WalletAttribute.HasFlag(WalletAttribute.External)).ToList();
                bean.SelectedWalletType = sessionData.GetWalletType(userWallets.PreferredWallet);
            }

            // OnLoaded is raised on failure as well, carrying false, so the form is told either
            // way.
            bean.OnLoaded?.Invoke(eventArgs.IsLoaded);
        }

        private void AgentBalanceLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var agentBalance = eventArgs.Objects.Cast<BLAgentBalance>().First();
                bean.ReferrerBalance = agentBalance.Balance;

                // Runs only after the agent balance loaded successfully. A failed agent load
                // raises OnBalanceLoaded(false) and skips this request.
                SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYERS_BALANCES,
                                                server,
                                                new object[] {bean.SelectedWalletType.Guid, TLConverter.PrepareGUIDArray(PlayerId)},
                                                PlayerBalanceLoadingCompleted);
            }
            else
                bean.OnBalanceLoaded?.Invoke(false);
        }

        private void PlayerBalanceLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // The six player balance figures are copied onto the bean. Validate later checks
                // incoming amounts against UserAvailableCash.
                var userBalance = eventArgs.Objects.Cast<BLPlayerBalance>().First();
                bean.UserBalance = userBalance.Balance;
                bean.UserAvailableCash = userBalance.AvailableCashBalance;
                bean.UserCash = userBalance.Cash;
                bean.InPlayCash = userBalance.InPlayCash;
                bean.UserBonus = userBalance.Bonus;
                bean.InPlayBonus = userBalance.InPlayBonus;
            }

            // Raised once per balance chain, on both success and failure of the player load.
            bean.OnBalanceLoaded?.Invoke(eventArgs.IsLoaded);
        }

        private void Save()
        {
            // Arguments go in this order: referred-player record GUID, agent, player, direction,
            // amount converted to money in the selected wallet, comment.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_TRANSFER_BETWEEN_AGENT_AND_PLAYER, server, new object[]
                                                                                                         {
                                                                                                                 refPlayer.Guid,
                                                                                                                 AgentId,
                                                                                                                 PlayerId,
                                                                                                                 transferType,
                                                                                                                 TLConverter.PrepareMoney(bean.TransferAmount, bean.SelectedWalletType.Guid),
                                                                                                                 bean.Comment
                                                                                                         }, SavingCompleted);
        }

        private bool Validate()
        {
            // Re-reads the direction so the checks below and the following Save use the combo's
            // current selection.
            transferType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.TransferTypesItems);

            var transferAmount = bean.TransferAmount;

            // Zero and negative amounts are rejected before any balance check.
            if (transferAmount <= 0)
            {
                MessageHelper.ShowErrorMessage(Resources.AMOUNT_MUST_BE_POSITIVE);
                return false;
            }

            var transferDirectionTypes = GetTransferDirectionTypes(server);

            // && binds tighter than ||, so each amount check applies only to its own direction.
            // For example, an incoming 150 against available player cash of 100 fails, while an
            // outgoing 150 is checked only against the agent balance.
            if (transferAmount > bean.UserAvailableCash.Value && transferType.Equals(transferDirectionTypes.Incoming) ||
                transferAmount > bean.ReferrerBalance.Value && transferType.Equals(transferDirectionTypes.Outgoing))
            {
                MessageHelper.ShowErrorMessage(Resources.NOT_ENOUGH_MONEY);
                return false;
            }

            return true;
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The form gets the outcome first. Any server logic errors are then shown in their own
            // message.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);

            if (eventArgs.LogicErrors.Any())
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
        }
    }
}
