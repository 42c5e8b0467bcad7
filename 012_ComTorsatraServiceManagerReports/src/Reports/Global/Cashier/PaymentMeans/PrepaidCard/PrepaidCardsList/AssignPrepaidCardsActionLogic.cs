/*
 * Runs the dialog that assigns prepaid cards to an agent and can also activate them. The cards
 * come either from a list of card ids given to the constructor or from ranges the user enters on
 * the form. A shared AssignPrepaidCardsBean connects the logic and the form: the constructor puts
 * Save and CheckRange into it, and the server callbacks copy check results into it before calling
 * the bean's GUI handlers. When an agent is selected, two service calls fetch the agent's balance,
 * and Save compares that balance with the cost of the inactive cards before it sends the
 * asynchronous assignment call.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList {
    internal class AssignPrepaidCardsActionLogic {
        private readonly AssignPrepaidCardsBean bean;
        private readonly BLGUIDList cardsIds;
        private readonly IServer server;
        /// <summary>
        /// The agent picked in the search, or null if there is none. Save sends an agent id, and
        /// checks the balance, only while this is set.
        /// </summary>
        private BLUser foundUser;
        /// <summary>
        /// Created in Call, so AgentSelected can only fire after Call has run.
        /// </summary>
        private FindSingleObjectPresenter<FoundUserRow> findAgentPresenter;
        
        /// <summary>
        /// Range mode is the default. The bean gets Save and CheckRange so the form can call back
        /// into this logic.
        /// </summary>
        public AssignPrepaidCardsActionLogic(IServer server) {
            this.server = server;
            bean = new AssignPrepaidCardsBean {
                Save = Save,
                CheckRange = CheckRange,
                IsRange = true
            };
        }

        /// <summary>
        /// List mode, used for a fixed set of cards. cardsIds feeds the check in Call and the
        /// assignment in Save.
        /// </summary>
        public AssignPrepaidCardsActionLogic(IServer server, BLGUIDList cardsIds) : this(server) {
            this.cardsIds = cardsIds;
            bean.IsRange = false;
        }

        public void Call() {
            var blPrepaidCardsConfig = SessionDataCache.Instance[server].PrepaidCardsConfig;
            var constants = GetConstants(server);
            
            bean.CardsMask = blPrepaidCardsConfig.CardsMaskData.RegExpMask;

            // In list mode the check starts before the form is shown, and its result arrives in
            // PrepaidCardsCheckFinished. Range mode waits until the form calls CheckRange.
            if (bean.IsRange == false) {
                var @object = new BLPrepaidCardIdentifiers(cardsIds);
                SimplifiedServiceCall.AsyncCall(MethodIdCM.CHECK_PREPAID_CARDS_BEFORE_ASSIGNMENT, server,
                                                new object[] {@object.CreateTransport()},
                                                PrepaidCardsCheckFinished);
            }
            
            var cashierTypes = AllDictionaries.Instance.GetDictionary("SYNTH_CARDS_EMISSION_PAYMENT_TYPE", server);
            // The current-balance payment type is passed as the default selection.
            bean.PaymentMethodTypes = ComboHelper.CreateComboDictionaryItems(cashierTypes, constants.PrepaidCardsEmissionPaymentType.CurrentBalance);
            
            var form = new AssignPrepaidCardsForm(bean);

            // Built after the form is constructed, and it reads bean.FindUserView at that point.
            findAgentPresenter = new FindSingleObjectPresenter<FoundUserRow>(bean.FindUserView, new FindUserService(constants.UserTypes.Agent, server));
            findAgentPresenter.SelectionChanged = AgentSelected;
            form.Show();
        }

        private static ServerConstants.BLConstants GetConstants(IServer server) {
            return SessionDataCache.Instance[server].Constants;
        }

        private void AgentSelected() {
            // A cleared selection makes foundUser null and UserFound false, but AgentBalance keeps
            // its previous value.
            foundUser = findAgentPresenter.Selected?.User;

            if (foundUser != null) {
                // GetAgentBalance returns null when the agent has no preferred wallet; the
                // balance is then zero.
                var balance = GetAgentBalance(foundUser);
                bean.AgentBalance = balance?.Balance ?? Money.ZERO;
            }

            bean.UserFound = foundUser != null;
            bean.UpdateGuiAfterAgentSelected();
        }
        
        /// <summary>
        /// Finds the agent's preferred wallet, then asks for the agent's balance in that wallet and
        /// returns the first balance returned.
        /// </summary>
        private BLAgentBalance GetAgentBalance(BLUser agent) {
            var preferredWallet = GetAgentPrefferedWallet(agent);
            if (preferredWallet == null) {
                return null;
            }

            var methodCall = new CasinoServiceMethodCall(MethodIdCM.GET_AGENTS_BALANCES,
                                                         new object[] {preferredWallet, TLConverter.PrepareGUIDArray(agent.Guid)},
                                                         server);
            methodCall.Call();
            return Com.Torsatra.ServiceManager.Utils.CollectionUtils.GetFirstElement<BLAgentBalance>(methodCall.ReturnedObjects);
        }
        
        private BLBaseGUID GetAgentPrefferedWallet(BLUser agent) {
            var methodCall = new CasinoServiceMethodCall(MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS, new object[] {agent.Guid}, server);
            methodCall.Call();
            // Only the first BLUserWallets in the result is used.
            return Com.Torsatra.ServiceManager.Utils.CollectionUtils.GetFirstElement<BLUserWallets>(methodCall.ReturnedObjects).PreferredWallet;
        }

        /// <summary>
        /// With no agent selected, agentId and paymentMethod both stay null and the assignment is
        /// still sent.
        /// </summary>
        private void Save() {
            BLBaseGUID paymentMethod = null;
            BLBaseGUID agentId = null;
            
            if (foundUser != null) {
                if (bean.ActivateCards) {
                    paymentMethod = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.PaymentMethodTypes);

                    var paymentTypes = GetConstants(server).PrepaidCardsEmissionPaymentType;
                    // The balance check applies only when paying from the current balance. For
                    // example, a balance of 40 against an inactive cost of 50 shows the error and
                    // sends nothing, while equal amounts pass because the test is strictly
                    // less-than.
                    if (paymentMethod.Equals(paymentTypes.CurrentBalance)) {
                        if (bean.AgentBalance.Value < bean.InactiveCardsCost) {
                            MessageHelper.ShowErrorMessage(Resources.AGENT_DOES_NOT_HAVE_ENOUGH_MONEY_TO_ACTIVATE_SELECTED_CARDS);
                            return;
                        }    
                    }
                    
                }
                agentId = new BLBaseGUID(foundUser.Guid);
            }
            
            // Range mode sends the ranges entered on the form, and list mode sends the ids given
            // to the constructor.
            var identifiers = bean.IsRange ? new BLPrepaidCardIdentifiers(bean.Ranges) : new BLPrepaidCardIdentifiers(cardsIds);
            
            var args = new BLAssignPrepaidCardsArgs(bean.ActivateCards, agentId, identifiers, paymentMethod);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.ASSIGN_PREPAID_CARDS,
                                            server, new object[] {args.CreateTransport()},
                                            AssignPrepaidCardsFinished);
        }

        /// <summary>
        /// Passes on whether the assignment call loaded, if the form has set a handler.
        /// </summary>
        private void AssignPrepaidCardsFinished(object sender, AsyncCallEventArgs eventArgs) {
            if (bean.UpdateGUIAfterAssignmentPrepaidCards != null) {
                bean.UpdateGUIAfterAssignmentPrepaidCards(eventArgs.IsLoaded);
            }
        }
        
        private void CheckRange() {
            var identifiers = new BLPrepaidCardIdentifiers(bean.Ranges);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CHECK_PREPAID_CARDS_BEFORE_ASSIGNMENT, server,
                                            new object[] {identifiers.CreateTransport()},
                                            PrepaidCardsRangesCheckFinished);
        }
        
        /// <summary>
        /// InactiveCardsCost set here is the amount Save compares with the agent balance.
        /// </summary>
        private void UpdateCardsInfo(BLPrepaidCardsAssignmentCheckResult result) {
            bean.ActiveCardCount = result.ActiveCount;
            bean.InactiveCardCount = result.InactiveCount;
            bean.InactiveCardsCost = result.InactiveCost.Value;
            bean.OwnersCount = result.OwnersCount;
            bean.Valid = result.Valid;
            bean.NoCardsError = result.NoCardsError;
            bean.InvalidStatusError = result.InvalidStatusError;
            bean.TooManyCardsError = result.TooManyCardsError;
        }
        
        /// <summary>
        /// If the call fails, the bean keeps its earlier values, but UpdateGUIAfterCheck is still
        /// called with false.
        /// </summary>
        private void PrepaidCardsCheckFinished(object sender, AsyncCallEventArgs eventArgs) {
            if (eventArgs.IsLoaded) {
                BLPrepaidCardsAssignmentCheckResult result = Com.Torsatra.ServiceManager.Utils.CollectionUtils.GetFirstElement<BLPrepaidCardsAssignmentCheckResult>(eventArgs.Objects);
                UpdateCardsInfo(result);
            }

            bean.UpdateGUIAfterCheck?.Invoke(eventArgs.IsLoaded);
        }
        
        /// <summary>
        /// Same as PrepaidCardsCheckFinished, except that it notifies UpdateGUIAfterCheckRange.
        /// </summary>
        private void PrepaidCardsRangesCheckFinished(object sender, AsyncCallEventArgs eventArgs) {
            if (eventArgs.IsLoaded) {
                BLPrepaidCardsAssignmentCheckResult result = Com.Torsatra.ServiceManager.Utils.CollectionUtils.GetFirstElement<BLPrepaidCardsAssignmentCheckResult>(eventArgs.Objects);
                UpdateCardsInfo(result);
            }

            bean.UpdateGUIAfterCheckRange?.Invoke(eventArgs.IsLoaded);
        }
    }
}
