/*
 * Defines the filter fields for poker table-group reports and copies them into a
 * TPokerTableGroupFilter transport before the base class fills in its own fields. The server
 * constructor sets the date period to the default range. The serialization constructor leaves
 * state restoration to the base class. Subclasses set the setting id through the string SettingId
 * property.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    abstract class PokerTableGroupReportFilter : Base.BLReportBaseFilter
    {
        /// <summary>
        /// Marked NonSerialized and exposed to subclasses only as a short string through SettingId.
        /// </summary>
        [NonSerialized] private BLBaseGUID settingId;

        protected PokerTableGroupReportFilter() { }

        protected PokerTableGroupReportFilter(IServer server)
            : base(server)
        {
            DatePeriod = BLDateTimeRange.CreateDefaultRange();
        }

        /// <summary>
        /// Used for deserialization; field restoration is left entirely to the base constructor.
        /// </summary>
        protected PokerTableGroupReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }


        [FilterCategory, DisplayText("Date period")]
        public BLDateTimeRange DatePeriod { get; set; }

        [FilterCategory, DisplayText("Status")]
        [field: BooleanSelector("Enabled", "Disabled")]
        public BooleanSelector Status { get; set; }

        [FilterCategory, DisplayText("High stake"), EditMaskString(EditMaskKeys.DecimalEditMask),
         DescriptionText("High stake for poker games and point score for chinese poker games")]
        public BLDecimalRange HighStakes { get; set; }

        [FilterCategory, DisplayText("Name"), EditMaskString(EditMaskKeys.NameMask)]
        public string TableName { get; set; }

        [FilterCategory, DisplayText("BBJ"), Feature(FeatureKeys.BAD_BEAT_JACKPOT), EditMaskString(EditMaskKeys.NameMask)]
        public string JackpotName { get; set; }

        [FilterCategory, DisplayText("Currency")]
        [field: GamesCurrencySelector(false)]
        public WalletGroupedMultiSelector Wallets { get; set; }

        [FilterCategory, DisplayText("Tags"), Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags { get; set; }

        protected string SettingId
        {
            // The getter and setter convert between the GUID and its short string form, so
            // subclasses never touch the GUID directly.
            get => settingId.GuidToShortString();
            set => settingId = value.StringToGuid();
        }

        protected override TransportLayer.TBaseFilter InitFilter(TransportLayer.TBaseFilter baseFilter)
        {
            // The direct cast throws if the base passes any other transport type, so every derived
            // filter must create a TPokerTableGroupFilter.
            var externalTransport = (TransportLayer.TPokerTableGroupFilter) baseFilter;

            externalTransport.datePeriod = DatePeriod.PrepareDateRange();
            externalTransport.activity = Status.Selected;
            externalTransport.highStake = HighStakes.PrepareDecimalRange();
            externalTransport.name = TableName.PrepareString();
            externalTransport.jackpotName = JackpotName.PrepareString();
            // Tags are passed as the token filter's list, without the Prepare step used for the
            // other fields.
            externalTransport.tags = Tags.Tags;
            externalTransport.settingId = settingId.PrepareGuid();

            // The base class completes the same transport object after the table-group fields are
            // set.
            return base.InitFilter(externalTransport);
        }
    }
}
