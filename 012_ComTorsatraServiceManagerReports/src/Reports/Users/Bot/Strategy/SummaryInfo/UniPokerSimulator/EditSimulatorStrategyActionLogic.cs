/*
 * Drives the create and edit dialogs for a simulator strategy by passing data between a
 * BLUniSimulatorStrategyForEdit and a UniSimulatorStrategyBean that the form binds to. Call fills
 * the bean from the editable object, attaches the save handler, shows the form and then asks it to
 * refresh its fields. When the form invokes Save, the bean's values are copied back into the
 * editable object, which is sent to the server asynchronously. The outcome is reported to the form
 * through the bean's OnSaveFinished callback.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator {
    /// <summary>
    /// Implements and holds the logic for the edit/create simulator strategy actions.
    /// </summary>
    class EditSimulatorStrategyActionLogic {
        private const String UNABLE_TO_RECEIVE_SIMULATOR_STRATEGY_TYPES = "Unable to receive simulator strategy types.";
        /// <summary>
        /// The object being edited; it is mutated in place on save and is itself the argument sent
        /// to the server.
        /// </summary>
        private readonly BLUniSimulatorStrategyForEdit simulatorStrategy;
        private readonly IServer server;
        /// <summary>
        /// Shared with the form, which reads its values and invokes its handlers.
        /// </summary>
        private readonly UniSimulatorStrategyBean bean;
        private readonly String caption;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditSimulatorStrategyActionLogic"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="caption">The window caption.</param>
        public EditSimulatorStrategyActionLogic(IServer server, String caption)
            : this(server, new BLUniSimulatorStrategyForEdit(server), caption, false) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditSimulatorStrategyActionLogic"/> class.
        /// </summary>
        /// <param name="pSimulatorStrategy">The simulator strategy.</param>
        /// <param name="caption">The window caption.</param>
        public EditSimulatorStrategyActionLogic(BLUniSimulatorStrategy pSimulatorStrategy, String caption)
            : this(pSimulatorStrategy.Server, new BLUniSimulatorStrategyForEdit(pSimulatorStrategy), caption, true) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditSimulatorStrategyActionLogic"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="simulatorStrategy">The simulator strategy.</param>
        /// <param name="caption">The window caption.</param>
        /// <param name="editMode">if set to true <see cref="EditSimulatorStrategyActionLogic"/> works in edit mode.</param>
        private EditSimulatorStrategyActionLogic(IServer server, BLUniSimulatorStrategyForEdit simulatorStrategy, String caption, Boolean editMode) {
            // The wallet handler and edit mode are set at construction, so both are in place
            // before InitBean and before the form is created.
            this.server = server;
            this.simulatorStrategy = simulatorStrategy;
            this.caption = caption;
            bean = new UniSimulatorStrategyBean();
            bean.WalletChanged = WalletChanged;
            bean.EditMode = editMode;
        }

        /// <summary>
        /// Call to the bot action logic.
        /// </summary>
        public void Call() {
            // The bean must be filled before the form is constructed from it.
            InitBean();
            bean.Save = Save;
            Control form = new UniSimulatorStrategyForm(bean);
            form.Text = caption;
            // Show returns at once, so saving happens later through the Save handler.
            form.Show();
            // FieldsUpdate is only called if something has assigned it by this point.
            if (bean.FieldsUpdate != null) {
                bean.FieldsUpdate();
            }
        }
        /// <summary>
        /// Saves this instance.
        /// </summary>
        private void Save() {
            // Bean values are copied into the editor first, so the object sent carries the user's
            // input. The call is asynchronous, and its result arrives in OnSaveCallFinished.
            SetDataFromBean();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_BOT_STRATEGY, simulatorStrategy.Server, new object[] { simulatorStrategy },
                                            OnSaveCallFinished);
        }
        /// <summary>
        /// Called when save call gets finished.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="Com.Torsatra.ServiceManager.CommManagers.AsyncCallEventArgs"/> instance containing the event data.</param>
        private void OnSaveCallFinished(Object sender, AsyncCallEventArgs eventArgs) {
            // Passes the call's IsLoaded flag to the form, if it registered a callback.
            if (bean.OnSaveFinished != null) {
                bean.OnSaveFinished(eventArgs.IsLoaded);
            }
        }

        /// <summary>
        /// Sets the data from bean.
        /// </summary>
        private void SetDataFromBean() {
            // The selected strategy type and status are read back from their combo items.
            simulatorStrategy.SelectedStrategyType = ComboHelper.GetComboDictionaryItemKey(bean.StrategyTypeItems);
            BLBaseGUID strategyStatusGuid = ComboHelper.GetComboDictionaryItemKey(bean.StrategyStatusItems);
            simulatorStrategy.Status.Selected = strategyStatusGuid;
            // The selected wallet is used both as the balance's wallet and as the strategy wallet.
            // For example, an initial balance of 100 with wallet W gives Money(100, W), and Wallet
            // becomes W.
            BLBaseGUID walletGuid = ComboHelper.GetComboDictionaryItemKey(bean.WalletTypeItems);
            simulatorStrategy.Face = bean.Face;
            simulatorStrategy.StrategyName = bean.StrategyName;
            simulatorStrategy.MaxBotsCount = bean.BotsNumber;
            simulatorStrategy.Balance = new Money(bean.InitialBalance, walletGuid);
            simulatorStrategy.CasinoParameters.BuyIn = bean.BuyIn;
            simulatorStrategy.CasinoParameters.AllowRebuy = bean.AllowRebuy;
            simulatorStrategy.CasinoParameters.RoundNumber = bean.RoundNumber;
            simulatorStrategy.CasinoParameters.ActionDelay = bean.ActionDelay;
            simulatorStrategy.CasinoTableFilter.CoinValueFrom = bean.CoinValueFrom;
            simulatorStrategy.CasinoTableFilter.CoinValueTo = bean.CoinValueTo;
            simulatorStrategy.CasinoTableFilter.MashineName = bean.MashineName;
            simulatorStrategy.EnableNow = bean.EnableNow;
            simulatorStrategy.Wallet = walletGuid;
        }
        /// <summary>
        /// Inits the bean.
        /// </summary>
        private void InitBean() {
            // An empty type list only triggers an error message; the form is still built.
            if (simulatorStrategy.StrategyTypes.Count == 0) {
                MessageHelper.ShowErrorMessage(UNABLE_TO_RECEIVE_SIMULATOR_STRATEGY_TYPES);
            }
            BLSessionData sessionData = SessionDataCache.Instance[server];
            BLConstants constants = sessionData.Constants;
            // The type combo is built from the Goldjackpot-free dictionary, with the editor's
            // current type preselected.
            bean.StrategyTypeItems = ComboHelper.CreateComboDictionaryItems(simulatorStrategy.StrategyTypes,
                simulatorStrategy.SelectedStrategyType);
            bean.StrategyStatusItems = ComboHelper.CreateComboDictionaryItems<BLBaseGUID>(simulatorStrategy.Status);
            BLBaseGUID statusGuid = (BLBaseGUID)simulatorStrategy.Status.Selected;
            BLSimulatorStrategyStatus status = constants.SimulatorStrategyStatus;
            // The form is told the strategy is inactive when its status is either Inactive or
            // Deactivating.
            bean.Inactive = statusGuid.Equals(status.Inactive) || statusGuid.Equals(status.Deactivating);
            bean.StrategyName = simulatorStrategy.StrategyName;
            bean.BotsNumber = simulatorStrategy.MaxBotsCount;
            bean.InitialBalance = simulatorStrategy.Balance.Value;

            bean.BuyIn = simulatorStrategy.CasinoParameters.BuyIn;
            bean.AllowRebuy = simulatorStrategy.CasinoParameters.AllowRebuy;
            bean.RoundNumber = simulatorStrategy.CasinoParameters.RoundNumber;
            bean.ActionDelay = simulatorStrategy.CasinoParameters.ActionDelay;
            bean.CoinValueFrom = simulatorStrategy.CasinoTableFilter.CoinValueFrom;
            bean.CoinValueTo = simulatorStrategy.CasinoTableFilter.CoinValueTo;
            bean.MashineName = simulatorStrategy.CasinoTableFilter.MashineName;
            bean.EnableNow = simulatorStrategy.EnableNow;
            // Maps each external wallet type to its currency code; these codes are the combo texts
            // that WalletChanged later reads.
            var externalWallets = new Dictionary<BLBaseGUID, String>();
            foreach (var wallet in sessionData.GetWalletTypes(WalletAttribute.External).Keys)
            {
                externalWallets.Add(wallet, sessionData.GetWalletCurrencyCode(wallet));
            }
            bean.WalletTypeItems = ComboHelper.CreateComboDictionaryItems(externalWallets, simulatorStrategy.Wallet ?? sessionData.DefaultWalletType.Guid);
            // The wallet combo left on the bean preselects the balance's wallet, or the session
            // default wallet when the balance has none.
            var setWallet = simulatorStrategy.Balance.Wallet ?? sessionData.DefaultWalletType.Guid;
            bean.WalletTypeItems = ComboHelper.CreateComboDictionaryItems(externalWallets, setWallet);
            bean.MashineNameMask = LocalValidityMasks.Chars50;
            bean.RoundNumberMask = constants.ExpValCheck.LongInt;
            bean.BuyInMask = constants.ExpValCheck.LongInt;
            bean.BotStrategyTypes = constants.BotStrategyTypes;
            // Face selection is shown only when the server has the DANISH_SLOT feature.
            bean.FaceVisible = FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.DANISH_SLOT), server);
            bean.Faces = sessionData.FacesDictionary.Keys;
            bean.Face = simulatorStrategy.Face;
        }
        /// <summary>
        /// Handler for the change of balance wallet combo.
        /// </summary>
        private void WalletChanged() {
            // Sets the currency code from the selected item's Value, which is the currency code
            // stored when the wallet combo was built.
            bean.CurrencyCode = ((DictionaryItem<BLBaseGUID, String>)bean.WalletTypeItems.SelectedItem).Value;
        }
    }
}
