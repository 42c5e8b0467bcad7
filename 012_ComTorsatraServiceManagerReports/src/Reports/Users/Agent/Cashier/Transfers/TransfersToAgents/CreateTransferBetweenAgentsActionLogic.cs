/*
 * Runs the dialog that moves money between an agent and one of its referred agents. Call fills a
 * TransferBean and opens TransferToAgentForm. The bean carries this class's methods as callbacks
 * for the form to invoke. Choosing a direction loads one agent's visible cash wallets, and
 * choosing a wallet loads both agents' balances in that wallet. Validate and then Save send the
 * transfer to the server. Each server request is asynchronous, and its completion handler writes
 * its results into the shared bean, then calls the bean's matching notification if one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
    class CreateTransferBetweenAgentsActionLogic
    {
        /// <summary>
        /// State shared with the form: the user's inputs, the loaded wallets and balances, and the
        /// callbacks wired in the constructor.
        /// </summary>
        private readonly TransferBean bean;
        private readonly BLAgentReferredAgent refAgent;
        private readonly BLAgentSummaryInfo agentSummaryInfo;
        private readonly IServer server;
        /// <summary>
        /// Holds the direction chosen in the combo. TransferTypeChanged and Validate both set it,
        /// and Save sends it. It stays null until one of them runs.
        /// </summary>
        private BLBaseGUID transferType;

        public CreateTransferBetweenAgentsActionLogic(BLAgentReferredAgent refAgent, BLAgentSummaryInfo agentSummaryInfo)
        {
            this.refAgent = refAgent;
            this.agentSummaryInfo = agentSummaryInfo;
            this.server = refAgent.Server;
            // The callbacks are hooked before Call builds the form, so the form can reach them as
            // soon as it receives the bean.
            this.bean = new TransferBean {TransferTypeChanged = this.TransferTypeChanged, WalletChanged = this.WalletChanged, Validate = Validate, Save = Save};
        }

        public void Call()
        {
            bean.Referrer = agentSummaryInfo.AgentLogin;
            bean.User = refAgent.ReferredAgentLogin.ToString();
            // The amount starts at zero, which Validate rejects until the user enters a positive
            // amount.
            bean.TransferAmount = decimal.Zero;
            bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            // This is the direction dictionary whose Incoming and Outgoing keys
            // TransferTypeChanged and Validate compare against.
            IDictionary<BLBaseGUID, string> transferDirections = AllDictionaries.Instance.GetDictionary("DYID_TRANSFER_DIRECTION_TYPES", server);
            bean.TransferTypesItems = ComboHelper.CreateComboDictionaryItems(transferDirections);
            TransferToAgentForm form = new TransferToAgentForm(bean);
            form.Show();
        }

        private BLBaseGUID AgentId
        {
            get
            {
                return agentSummaryInfo.Guid;
            }
        }

        private BLBaseGUID ReferredAgentId
        {
            get
            {
                // This is RefAgent.Guid, which differs from the refAgent.Guid that Save sends as
                // its first argument.
                return refAgent.RefAgent.Guid;
            }
        }

        private void TransferTypeChanged()
        {
            transferType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.TransferTypesItems);
            BLTransferDirectionTypes transferDirectionTypes = GetTransferDirectionTypes(server);
            BLBaseGUID userId;
            // Incoming loads the referred agent's wallets and Outgoing loads the referrer's,
            // matching whose balance Validate checks for each direction. Any other key throws
            // before a request is made.
            if (transferType.Equals(transferDirectionTypes.Incoming))
            {
                userId = ReferredAgentId;
            }
            else if (transferType.Equals(transferDirectionTypes.Outgoing))
            {
                userId = AgentId;
            }
            else
            {
                throw new TorsatraException("Unsupported tranfer type: " + transferType);
            }

            // The reply is handled by UserWalletsLoadingCompleted.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS,
                server,
                new object[] { userId },
                UserWalletsLoadingCompleted);
        }

        private static BLTransferDirectionTypes GetTransferDirectionTypes(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.TransferDirectionTypes;
        }

        private void WalletChanged()
        {
            // The currency code follows the selected wallet, so the form can label the balances
            // with it.
            bean.CurrencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(bean.SelectedWalletType.Guid);
            // Both agents are queried in one request, and UserBalanceLoadingCompleted splits the
            // reply by Guid.
            ICollection<BLBaseGUID> ids = new BLBaseGUID[] { AgentId, ReferredAgentId };
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.GET_AGENTS_BALANCES,
                server,
                new object[] { bean.SelectedWalletType.Guid, TLConverter.PrepareGUIDArray(ids) },
                UserBalanceLoadingCompleted);
        }
        private void UserWalletsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // If loading fails, the wallet list is left as it was, but OnLoaded still fires with
            // false so the form can react.
            if (eventArgs.IsLoaded)
            {
                BLUserWallets userWallets = CollectionUtils.GetFirstElement<BLUserWallets>(eventArgs.Objects);
                BLSessionData sessionData = SessionDataCache.Instance[server];
                bean.WalletTypes = new List<BLWalletType>(userWallets.Wallets.Count);
                foreach (BLBaseGUID id in userWallets.Wallets)
                {
                    // Each wallet Guid from the reply is resolved to its wallet type through the
                    // session cache.
                    bean.WalletTypes.Add(sessionData.GetWalletType(id));
                }
                // Preselects the preferred wallet from the server's reply.
                bean.SelectedWalletType = sessionData.GetWalletType(userWallets.PreferredWallet);
            }
            if (bean.OnLoaded != null)
            {
                bean.OnLoaded(eventArgs.IsLoaded);
            }
        }

        private void UserBalanceLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                IDictionary<BLBaseGUID, BLAgentBalance> balances = new Dictionary<BLBaseGUID, BLAgentBalance>(eventArgs.Objects.Count);
                foreach (BLAgentBalance balance in eventArgs.Objects)
                {
                    balances.Add(balance.Guid, balance);
                }
                // The lookups wrap the ids in new BLBaseGUID instances, so they depend on
                // BLBaseGUID key equality. If an agent is absent from the reply, the indexer
                // throws KeyNotFoundException.
                bean.ReferrerBalance = balances[new BLBaseGUID(AgentId)].Balance;
                bean.UserBalance = balances[new BLBaseGUID(ReferredAgentId)].Balance;
            }
            // OnBalanceLoaded fires on both success and failure, carrying the load flag.
            if (bean.OnBalanceLoaded != null)
            {
                bean.OnBalanceLoaded(eventArgs.IsLoaded);
            }
        }
        private void Save()
        {
            // Uses transferType as last set by Validate. The amount is packaged with the selected
            // wallet's Guid, so a wallet must be selected. SavingCompleted handles the reply.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.CREATE_TRANSFER_BETWEEN_AGENTS,
                server,
                new object[] {
                    refAgent.Guid,
                    AgentId,
                    ReferredAgentId,
                    transferType,
                    TLConverter.PrepareMoney(bean.TransferAmount, bean.SelectedWalletType.Guid),
                    bean.Comment },
                SavingCompleted);
        }

        private bool Validate()
        {
            // Rereads the combo so Save uses the direction shown at submit time, even if no change
            // event fired.
            transferType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.TransferTypesItems);

            decimal transferAmount = bean.TransferAmount;
            if (transferAmount <= decimal.Zero)
            {
                MessageHelper.ShowErrorMessage(Resources.AMOUNT_MUST_BE_POSITIVE);
                return false;
            }

            BLTransferDirectionTypes transferDirectionTypes = GetTransferDirectionTypes(server);
            // Checks the amount against the balance that matches the direction. For example,
            // Outgoing with ReferrerBalance 100 and amount 150 fails with NOT_ENOUGH_MONEY.
            // Incoming with the same amount is compared with UserBalance instead.
            if (transferAmount > bean.UserBalance.Value && transferType.Equals(transferDirectionTypes.Incoming) ||
                transferAmount > bean.ReferrerBalance.Value && transferType.Equals(transferDirectionTypes.Outgoing))
            {
                MessageHelper.ShowErrorMessage(Resources.NOT_ENOUGH_MONEY);
                return false;
            }

            return true;
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // OnSave receives the load flag first. Any logic errors from the server are shown
            // afterwards, whatever that flag was.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
            if (eventArgs.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
            }
        }
    }
}
