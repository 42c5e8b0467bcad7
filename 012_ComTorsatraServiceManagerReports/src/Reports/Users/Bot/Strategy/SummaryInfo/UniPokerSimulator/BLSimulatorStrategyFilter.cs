/*
 * Serializable, paged filter used to query bot strategies. Its properties are bound to the filter
 * UI through the category, display and mask attributes. GetTransport copies each criterion into a
 * TBotStrategiesFilter, converting it with TLConverter. InitFilter then lets the base wallet
 * filter add its own fields to the same object. GetOrderProperties fixes the order in which the
 * criteria appear, starting with the inherited Wallets.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    class BLSimulatorStrategyFilter : BLMultiCashTokensWalletFilter
    {
        /// <summary>
        /// Options come from the DYID_BOT_STRATEGY_TYPE dictionary. The chosen items are sent as a
        /// GUID array.
        /// </summary>
        [DictionarySelector("DYID_BOT_STRATEGY_TYPE", true)]
        private ListSelector strategyType;
        private FaceFilter faceNames;
        private string strategyName;
        /// <summary>
        /// Range of played hands, sent to the server as the rounds range.
        /// </summary>
        private BLLongRange hands;
        [DictionarySelector("DYID_BOT_STRATEGY_STATUS", true)]
        private ListSelector status;

        public override object GetTransport()
        {
            TBotStrategiesFilter filter = new TBotStrategiesFilter();

            // Each criterion is converted by its TLConverter helper, so an unset value is passed
            // on in transport form rather than skipped here.
            filter.faceNames = TLConverter.PrepareNetworkNamesArray(faceNames);
            filter.strategyName = TLConverter.PrepareString(strategyName);
            filter.strategyTypes = TLConverter.PrepareGUIDArray(strategyType, false);
            filter.strategyStatuses = TLConverter.PrepareGUIDArray(status, false);
            filter.rounds = TLConverter.PrepareLongRange(hands);

            // Must run on the finished transport object so that the base class fields are filled
            // in alongside the ones set above.
            InitFilter(filter);
            return filter;
        }

        [FilterCategory]
        [DisplayText("Strategy type")]
        public ListSelector StrategyType
        {
            get { return strategyType; }
            set { strategyType = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        [FilterCategory]
        [DisplayText("Strategy name")]
        [EditMaskString((EditMaskKeys.CHAR | EditMaskKeys.DIGIT | EditMaskKeys.SPACE | EditMaskKeys.TRIM_SPACE))]
        public string StrategyName
        {
            get { return strategyName; }
            set { strategyName = value; }
        }

        /// <summary>
        /// The range edit mask lets the user type a range for played hands.
        /// </summary>
        [FilterCategory]
        [DisplayText("Played hands")]
        [EditMaskString((EditMaskKeys.RANGE))]
        public BLLongRange Hands
        {
            get { return hands; }
            set { hands = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Property names must match the public property names exactly. "Wallets" comes from the
        /// base class.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Wallets", "FaceNames", "StrategyName", "StrategyType", "Hands", "Status" };
        }

        #region Initialization

        protected BLSimulatorStrategyFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor that hands the stored state to the base class.
        /// </summary>
        protected BLSimulatorStrategyFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLSimulatorStrategyFilter()
        {
        }

        #endregion
    }
}
