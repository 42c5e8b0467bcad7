/*
 * Provides the editable form of a simulator bot strategy that the edit and create dialogs read
 * from and write into, and that is turned into a TBotStrategySummaryInfo transport object for
 * saving. The server-only constructor fills defaults from the session cache: the first face, the
 * strategy types without Goldjackpot, empty casino parameters and table filter, and a status
 * selector set to Inactive. The strategy-based constructor first runs those defaults and then
 * overwrites them with the existing strategy's values. EditSimulatorStrategyActionLogic reads
 * these properties to fill the form, writes them back on save, and sends this object to the
 * server, where ConverToTransport supplies the payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Dictionaries = Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator {
    /// <summary>
    /// Exposes get-only selector, filter and parameter objects that callers change in place, and
    /// plain setters for the scalar fields.
    /// </summary>
    class BLUniSimulatorStrategyForEdit : BLBaseEditable<TBotStrategySummaryInfo> {


        /// <summary>
        /// A per-instance copy of the strategy type dictionary, so removing Goldjackpot here leaves
        /// the dictionary returned by the lookup unchanged.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, String> strategyTypes;
        private BLBaseGUID selectedStrategyType;
        private String face;
        private string strategyName;
        private Money balance;
        private int maxBotsCount;
        private readonly TypesSelector status;
        private readonly BLSlotMachineFilter casinoTableFilter;
        private readonly BLBotSlotStrategyParameters casinoParameters;
        private bool enableNow;
        private BLBaseGUID wallet;

        public BLUniSimulatorStrategyForEdit(IServer server)
            : base(server) {
            // Enumerable.First throws InvalidOperationException when the session has no faces, so
            // a face must exist before an editor can be built.
            face = SessionDataCache.Instance[server].FacesDictionary.Keys.First();
            strategyTypes = new Dictionary<BLBaseGUID, String>(Dictionaries.AllDictionaries.Instance.GetDictionary("DYID_BOT_STRATEGY_TYPE", server));
            BLBaseGUID bonusStrategyTypeGuid = GetConstatns(server).BotStrategyTypes.Goldjackpot;
            // Goldjackpot is dropped so a new strategy can never pick it; the edit actions also
            // refuse to open strategies of that type.
            if (strategyTypes.ContainsKey(bonusStrategyTypeGuid)) {
                strategyTypes.Remove(bonusStrategyTypeGuid);
            }
            // Until the form or the copy constructor sets it, the default selection is whichever
            // key the trimmed dictionary yields first.
            selectedStrategyType = CollectionUtils.GetFirstElement(strategyTypes.Keys);

            casinoTableFilter = new BLSlotMachineFilter();
            casinoParameters = new BLBotSlotStrategyParameters();
            // New strategies start with the Inactive status selected.
            status = TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_STATUS", server, GetConstatns(server).SimulatorStrategyStatus.Inactive, true);
        }
        /// <summary>
        /// Chains to the server constructor so every field and selector exists first, then replaces
        /// the defaults with the strategy's own values.
        /// </summary>
        public BLUniSimulatorStrategyForEdit(BLUniSimulatorStrategy strategy)
            : this(strategy.Server) {
            Guid = new BLGUID(strategy.Guid);
            selectedStrategyType = (BLBaseGUID)strategy.StrategyType.Selected;
            face = strategy.Face;
            strategyName = strategy.StrategyName;
            maxBotsCount = strategy.MaxBotsCount;
            balance = strategy.Balance;
            // With no casino parameters on the source, the empty parameters and filter created by
            // the server constructor are kept; otherwise clones of both are held.
            if (strategy.CasinoParameters != null) {
                casinoParameters = strategy.CasinoParameters.Clone();
                casinoTableFilter = strategy.CasinoTableFilter.Clone();
            }
            // Only Selected is changed, so the status list built by the server constructor stays
            // and just the chosen entry follows the strategy.
            status.Selected = strategy.Status.Selected;
            enableNow = strategy.EnableNow;
            // The wallet stays null when the source strategy has none.
            if (strategy.Wallet != null)
                wallet = new BLBaseGUID(strategy.Wallet);
        }

        /// <summary>
        /// Gets constants from the server.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>Constants.</returns>
        private static BLConstants GetConstatns(IServer server) {
            // Constants come from the per-server session cache and are shared by both
            // constructors.
            return SessionDataCache.Instance[server].Constants;
        }

        /// <summary>
        /// Converts to transport object.
        /// </summary>
        /// <returns>The transport object.</returns>
        protected override TBotStrategySummaryInfo ConverToTransport() {
            // Each call builds a fresh transport object from the current field values, so it
            // reflects whatever SetDataFromBean last wrote.
            TBotStrategySummaryInfo botStrategySummaryInfo = new TBotStrategySummaryInfo();
            botStrategySummaryInfo.guid = Guid.GetGuid();
            botStrategySummaryInfo.maxBotsCount = maxBotsCount;
            botStrategySummaryInfo.strategyType = TLConverter.PrepareGuid(selectedStrategyType);
            // The selected face is sent in the transport's network field.
            botStrategySummaryInfo.network = face;
            botStrategySummaryInfo.strategyName = strategyName;
            // Parameters and table filters are sent as their own transport objects, created from
            // the objects the form edited in place.
            var parameters = casinoParameters.CreateTransport();
            botStrategySummaryInfo.parameters = parameters;
            var filters = casinoTableFilter.CreateTransport();
            botStrategySummaryInfo.tableFilters = filters;
            botStrategySummaryInfo.balance = TLConverter.PrepareMoney(balance);
            botStrategySummaryInfo.enabled = enableNow;
            botStrategySummaryInfo.wallet = TLConverter.PrepareGuid(wallet);
            return botStrategySummaryInfo;
        }

        /// <summary>
        /// Verifies this instance.
        /// </summary>
        /// <returns>The errors found.</returns>
        public override ICollection<string> Verify() {
            // Only the strategy name is checked, and an empty result means the object is valid;
            // for example a name of "   " trims to empty and yields one error.
            ICollection<string> errors = new List<string>();
            if (StringUtils.IsTrimmedEmptyString(strategyName)) {
                errors.Add("Strategy name can't be empty");
            }
            return errors;
        }
        /// <summary>
        /// Gets the strategy types.
        /// </summary>
        /// <value>The strategy types.</value>
        public IDictionary<BLBaseGUID, String> StrategyTypes {
            get { return strategyTypes; }
        }
        /// <summary>
        /// Gets or sets the selected strategy type.
        /// </summary>
        /// <value>The selected strategy type.</value>
        public BLBaseGUID SelectedStrategyType {
            get {
                return selectedStrategyType;
            }
            set {
                selectedStrategyType = value;
            }
        }

        /// <summary>
        /// Get-only: callers change Status.Selected rather than replacing the selector.
        /// </summary>
        public TypesSelector Status {
            get {
                return status;
            }
        }


        public string Face {
            get {
                return face;
            }
            set {
                face = value;
            }
        }

        public string StrategyName {
            get { return strategyName; }
            set { strategyName = value; }
        }

        public Money Balance {
            get { return balance; }
            set { balance = value; }
        }

        public int MaxBotsCount {
            get { return maxBotsCount; }
            set { maxBotsCount = value; }
        }

        /// <summary>
        /// Get-only; SetDataFromBean writes the coin range and machine name into this object
        /// directly.
        /// </summary>
        public BLSlotMachineFilter CasinoTableFilter {
            get { return casinoTableFilter; }
        }
        /// <summary>
        /// Get-only; buy-in, rebuy, round number and action delay are set on this object in place.
        /// </summary>
        public BLBotSlotStrategyParameters CasinoParameters {
            get { return casinoParameters; }
        }

        public bool EnableNow {
            get { return enableNow; }
            set { enableNow = value; }
        }
        /// <summary>
        /// May be null for a new strategy or for a source strategy without a wallet.
        /// </summary>
        public BLBaseGUID Wallet {
            get { return wallet; }
            set { wallet = value; }
        }
    }
}
