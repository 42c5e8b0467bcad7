/*
 * Holds the user's choices for the game bonus exchange report and turns them into a
 * TGameBonusExchangeFilter for the server. GetTransport creates an empty transport object.
 * InitFilter copies the date range, bonus ID, selected wallets, initiators, ID list, operation
 * types and nickname data into it, then hands it to the base class. The bonus ID is stored as a
 * GUID but shown and edited as a short string. GetOrderProperties fixes the order in which the
 * editable properties are listed.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    class BLGameBonusForPlayerExchangeFilter : BLReportBaseFilter, IGUIDListFilter
    {
        #region fields

        /// <summary>
        /// Configured for external wallets. InitFilter calls GetSelectedIds on this selector, so it
        /// has to be assigned before a transport is built.
        /// </summary>
        [CurrencySelector(Com.Torsatra.ServiceManager.Reports.Common.WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Its options come from the game bonus exchange type dictionary. The selector object
        /// itself is what InitFilter passes to PrepareGUIDArray.
        /// </summary>
        [DictionarySelector(DictionariesEnum.DYID_GAME_BONUS_EXCHANGE_TYPE, true)]
        private ListSelector operationTypes;

        /// <summary>
        /// Excluded from serialization, so a deserialized filter holds null here until something
        /// assigns it through IGUIDListFilter.Ids, the only member that exposes it.
        /// </summary>
        [NonSerialized] private BLGUIDList ids;
        /// <summary>
        /// Kept as a GUID. Both the GameBonusID setter and SetGameBonusId write to it.
        /// </summary>
        private BLBaseGUID gameBonusId;

        #endregion

        #region constructor

        protected BLGameBonusForPlayerExchangeFilter() { }

        protected BLGameBonusForPlayerExchangeFilter(IServer server) : base(server) { }

        protected BLGameBonusForPlayerExchangeFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        #endregion

        #region properties

        [CommonCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DateRange { get; set; }

        [CommonCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.WithoutNationalChars)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
        public UploadFilterData<string> PlayerNicknameMask { get; set; }

        /// <summary>
        /// Reading converts the stored GUID to its short text, and writing parses the text back
        /// into a GUID. Edits from the UI and values set through SetGameBonusId therefore end up in
        /// the same field.
        /// </summary>
        [CommonCategory]
        [DisplayText("Game bonus ID")]
        [EditMaskString(EditMaskKeys.ShortGuid)]
        public string GameBonusID
        {
            get => BLHelper.GuidToShortString(gameBonusId);
            set => gameBonusId = BLHelper.StringToGuid(value);
        }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get => wallets;
            set => wallets = value;
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.WithoutSpaces)]
        [InitiatorTypes(InitiatorType.Admin, InitiatorType.System)]
        public InitiatorFilters InitiatorFilters { get; set; }

        [CommonCategory]
        [DisplayText("Operation type")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public ListSelector OperationTypes
        {
            get => operationTypes;
            set => operationTypes = value;
        }

        BLGUIDList IGUIDListFilter.Ids
        {
            get => ids;
            set => ids = value;
        }

        #endregion

        #region methods

        /// <summary>
        /// Sets the GUID directly, without the string round trip the GameBonusID setter performs.
        /// </summary>
        public void SetGameBonusId(BLBaseGUID gameBonusId)
        {
            this.gameBonusId = gameBonusId;
        }

        /// <summary>
        /// Each call builds a fresh transport object, so the result reflects the property values at
        /// the moment of the call.
        /// </summary>
        public override object GetTransport()
        {
            TGameBonusExchangeFilter baseFilter = new TGameBonusExchangeFilter();
            return InitFilter(baseFilter);
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var filter = (TGameBonusExchangeFilter)baseFilter;

            filter.reportPeriod = TLConverter.PrepareDateRange(DateRange, false);
            // The bonus ID goes out through the GameBonusID string, so the GUID is turned into
            // short text and then parsed again by PrepareGuid.
            filter.gameBonusId = TLConverter.PrepareGuid(GameBonusID);
            filter.wallets = TLConverter.PrepareGUIDArray(wallets.GetSelectedIds());
            filter.initiators = ConvertInitiatorFilters(InitiatorFilters);
            filter.idList = TLConverter.PrepareGUIDArray(ids);
            filter.operationTypes = TLConverter.PrepareGUIDArray(operationTypes);
            // A new nickname object is created on every call and then filled by
            // SetUploadFilterData from PlayerNicknameMask.
            filter.playerNickName = new TPlayerNickname();
            SetUploadFilterData(PlayerNicknameMask, filter.playerNickName);
            // The report-specific fields are set first, then the filled object is passed to the
            // base class, whose result is returned.
            return base.InitFilter(filter);
        }

        /// <summary>
        /// Lists the filter properties in display order. Wallets appears after OperationTypes here,
        /// although it is declared before it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                MemberName<BLGameBonusForPlayerExchangeFilter>(x => x.DateRange),
                MemberName<BLGameBonusForPlayerExchangeFilter>(x => x.PlayerNicknameMask),
                MemberName<BLGameBonusForPlayerExchangeFilter>(x => x.GameBonusID),
                MemberName<BLGameBonusForPlayerExchangeFilter>(x => x.OperationTypes),
                MemberName<BLGameBonusForPlayerExchangeFilter>(x => x.Wallets),
                MemberName<BLGameBonusForPlayerExchangeFilter>(x => x.InitiatorFilters),
            };
        }

        #endregion
    }
}
