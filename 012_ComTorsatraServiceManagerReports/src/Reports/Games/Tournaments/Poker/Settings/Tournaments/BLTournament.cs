/*
 * Report row and filter for regular poker tournament settings. BLTournament wraps a tournament
 * settings transport object from a server. After the base constructor fills the common fields, it
 * converts the schedule, copies max players, live status and registration period, and builds
 * display strings for status and schedule. BLTournamentsFilter sets the query's tournament type to
 * Regular. It adds schedule-type and attribute selectors and copies them into the poker transport
 * filter before the base fills the rest.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Transport = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
using TransportConverter = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.ScheduleTransportConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    [ClassVersion("1.40")]
    class BLTournament : BLBaseSitNGoSettingReport
    {
        /// <summary>
        /// Both the Chinese poker and the regular poker transports are upcast to the abstract
        /// settings type, so one private constructor does all the conversion.
        /// </summary>
        protected BLTournament(TChinesePokerTournamentSettings obj,
            IServer server) : this((TAbstractTournamentSettings)obj, server)
        {
        }

        public BLTournament(TPokerTournamentSettings obj,
            IServer server) : this((TAbstractTournamentSettings)obj, server)
        {
        }

        private BLTournament(TAbstractTournamentSettings transport, IServer server)
            : base(transport, server)
        {
            // For a deleted setting only the base fields are filled; Schedule, StatusString and
            // the rest here stay unset.
            if (StatusState == ObjectStatus.Deleted)
            {
                return;
            }

            // Schedule must be set before GetStatus and ScheduleDetailedText run, because both
            // read it.
            Schedule = TransportConverter.GetSchedule(transport.shedule, server);
            this.MaxPlayers = transport.maxPlayers;
            this.LiveTournamentStatus =
                TLConverterBase.GetBaseGUID(transport.liveTournamentStatus);
            this.StatusString = GetStatus();

            // The transport holds the period in milliseconds; for example, 900000 becomes 15
            // minutes.
            this.RegistrationPeriod = TimeSpan.FromMilliseconds(transport.registrationPeriod);
            this.ScheduleDetailedText = Schedule.ToString("m", null);
        }

        /// <summary>
        /// Leaves every property declared here unset.
        /// </summary>
        protected BLTournament()
        {
        }

        /// <summary>
        /// Builds the display status. An opened setting with a periodical schedule whose first
        /// start is still ahead gets a second line, "Scheduled for &lt;local time&gt; &lt;zone
        /// short name&gt;". Every other case, including an opened setting whose first start has
        /// passed, returns Status alone.
        /// </summary>
        private string GetStatus()
        {
            var constants = this.Constants.TourneySettingsStatuses;
            if (StatusId.Equals(constants.Opened) &&
                Schedule is BLBasePeriodicalSchedule periodicalSchedule)
            {
                // The first start is the schedule's start date plus its earliest start time. For
                // example, start times 18:00 and 12:00 give the start date at 12:00.
                var localDateTime = periodicalSchedule.StartDate +
                    periodicalSchedule.StartTimes.Min();

                // InZoneLeniently maps a local time that falls in a daylight-saving gap or overlap
                // to an instant instead of throwing. That instant is then compared with the
                // current system clock.
                if (localDateTime.InZoneLeniently(Schedule.TimeZone).ToInstant() <
                    NodaTime.SystemClock.Instance.GetCurrentInstant())
                {
                    return Status.ToString();
                }

                var builder = new StringBuilder();
                builder.Append(Status);
                builder.AppendLine();
                // The time is shown as an unspecified-kind DateTime through the report's date
                // format provider, followed by the schedule zone's short name.
                var provider = new FoundTournamentDateFormatProvider();
                builder.AppendFormat(provider, "Scheduled for {0} ",
                    localDateTime.ToDateTimeUnspecified());
                builder.Append(Schedule.TimeZone.GetShortName());
                return builder.ToString();
            }

            return Status.ToString();
        }

        [CommonCategory]
        [DisplayText("Schedule")]
        [MemoString]
        public string ScheduleDetailedText { get; }
        [CommonCategory]
        [DisplayText("Tournament setting ID")]
        public BLBaseGUID TournamentSettingId => Guid;
        [CommonCategory]
        [DisplayText("Max players")]
        public int MaxPlayers { get; }
        [CommonCategory]
        [DisplayText("Status")]
        [MemoString]
        public string StatusString { get; }

        public BLBaseSchedule Schedule { get; }

        public BLBaseGUID LiveTournamentStatus { get; }

        public TimeSpan RegistrationPeriod { get; }

        public override string GetCaption()
        {
            return "Poker Tournaments";
        }

        /// <summary>
        /// Gives the column order of the report grid by property name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(TournamentSettingId),
                nameof(Name),
                nameof(SeriesId),
                nameof(SeriesName),
                nameof(BountyJpName),
                nameof(StatusString),
                nameof(Attributes),
                nameof(Tags),
                nameof(CurrencyCode),
                nameof(Game),
                nameof(BuyInCostDetails),
                nameof(RebuyCostDetails),
                nameof(AddonCostDetails),
                nameof(GuaranteedPrize),
                nameof(MinPlayers),
                nameof(MaxPlayers),
                nameof(PayoutTableName),
                nameof(LevelLength),
                nameof(Seats),
                nameof(ChipsPerPlayer),
                nameof(AccessRuleName),
                nameof(ScheduleDetailedText),
                nameof(Played)
            };
        }
    }

    [Serializable, ClassVersion("1.29"), Paging]
    class BLTournamentsFilter : BLBaseSitNGoSettingsFilter
   {
        [DictionarySelector("DYID_SCHEDULE_TYPE", true)]
        private TypesSelector scheduleType;

        [TournamentGroupSelector(TournamentAttributeGroup.Gameplay,
            TournamentAttributeGroup.Seats, TournamentAttributeGroup.OfcFantasy,
            TournamentAttributeGroup.Contributions, TournamentAttributeGroup.Prizes,
        TournamentAttributeGroup.Satellites, TournamentAttributeGroup.Other)]
        [ExcludeTournamentGroupSelector(TournamentAttribute.TournamentJackpot)]
        private TournamentGroupAttributesMultiSelector tournamentAttribute;

        protected BLTournamentsFilter(IServer server) : base(server)
        {
            // A new filter is restricted to the Regular tournament type, taken from the cached
            // constants of the given server.
            var constants = Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache.Instance[server].Constants;
            this.tourneyType = constants.TourneyTypes.Regular;
        }

        protected BLTournamentsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLTournamentsFilter()
        {
        }

        /// <summary>
        /// An alias for the base SettingId, shown under the report's own label and input mask.
        /// </summary>
        [FilterCategory]
        [DisplayText("Tournament setting ID")]
        [EditMaskString(EditMaskKeys.BLBaseGUID)]
        public string TournamentSettingId
        {
            get => SettingId;
            set => SettingId = value;
        }

        [FilterCategory]
        [DisplayText("Schedule type")]
        public TypesSelector ScheduleType
        {
            get => this.scheduleType;
            set => this.scheduleType = value;
        }

        [FilterCategory]
        [DisplayText("Attribute")]
        public TournamentGroupAttributesMultiSelector Attribute
        {
            get => this.tournamentAttribute;
            set => this.tournamentAttribute = value;
        }

        /// <summary>
        /// The base filter must be a TPokerTournamentSettingsFilter, or the cast throws. The
        /// schedule type and attribute states are set here before the base fills in its own fields.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var transport = (TPokerTournamentSettingsFilter)baseFilter;
            transport.scheduleType = Transport.PrepareSelected(this.scheduleType);
            transport.attributes =
                Transport.PrepareAttributeStates(this.tournamentAttribute.States);
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Gives the display order of the filter fields by property name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(TournamentSettingId),
                nameof(Caption),
                nameof(SeriesId),
                nameof(SeriesName),
                nameof(BountyJpName),
                nameof(Wallets),
                nameof(GameType),
                nameof(BuyInCost),
                nameof(BuyInPrizeFee),
                nameof(BuyInFee),
                nameof(KnockoutBounty),
                nameof(BountyJpFee),
                nameof(RebuyCost),
                nameof(RebuyPrizeFee),
                nameof(RebuyFee),
                nameof(AddonCost),
                nameof(AddonPrizeFee),
                nameof(AddonFee),
                nameof(GuaranteedPrize),
                nameof(ScheduleType),
                nameof(Status),
                nameof(Tags),
                nameof(Attribute)
            };
        }
    }
}
