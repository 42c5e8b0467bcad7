/*
 * Builds one read-only row of the contest settings report from a TContestSettings transport
 * object. The constructor resolves everything once: dictionary texts and enums from GUIDs, the
 * creator's login, the localized name, the prize pools, the schedule and whether the start has
 * passed. After that, every property returns a stored value or reads through to CurrentContest or
 * Schedule. Attributes on the properties supply labels, category and display format.
 * ContestSettingsReportPropertiesDescriptor reads StatusType, Schedule, IsStartDateInPast,
 * RegistrationRequired and InstantPrizesPlayersCount to format cells.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Contest settings
    /// </summary>
    [ClassVersion("1.19")]
    internal class ContestSettingsReport : BLReportBase
    {
        #region Constructors

        /// <summary>
        /// Reads the transport in a fixed order, and StatusType must be set before PrizePool
        /// because ContestPrizePool takes it as an argument.
        /// </summary>
        protected ContestSettingsReport(TContestSettings transport, IServer server) : base(transport, server)
        {
            // A null or empty availableOnFace list shows the ALL resource text; otherwise the
            // entries go through StringUtils.GetMultiLineString, matching the MemoString display
            // of this property.
            AvailableOnFace = transport.availableOnFace != null && transport.availableOnFace.Any()
                ? StringUtils.GetMultiLineString(transport.availableOnFace)
                : Properties.Resources.ALL;
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
            var user = TLConverter.GetUser(transport.creator, server);
            CreatorLogin = UserHelper.GetLogin(user);
            // CurrentContest stays null when the transport has no current contest, and
            // CurrentContestName then yields null through the null-conditional access.
            CurrentContest = transport.currentContest == null
                ? null
                : Transport.CurrentContestTransportConverter.Create(transport.currentContest, server);
            // The same GUID feeds both the dictionary text shown in the grid and the ContestType
            // enum used by code.
            var contestTypeId = TLConverterBase.GetBaseGUID(transport.contestType);
            ContestTypeString = ServerDictionaries.GetDictionary("DYID_CONTEST_TYPE")[contestTypeId];
            ContestType = new ContestTypeEnumConverter(Constants.LeaderboardTypes).CreateEnum(contestTypeId);
            RegistrationRequired = transport.registrationRequired;
            var statusId = TLConverterBase.GetBaseGUID(transport.status);
            // StatusType is the enum form of the status GUID, which FormatStatus and
            // FormatStatusColor compare against Disabled; Status is the dictionary text of the
            // same GUID.
            StatusType = new ContestSettingStatusEnumConverter(Constants.LeaderboardSettingsStatusIds).CreateEnum(statusId);
            Status = ServerDictionaries.GetDictionary("DYID_CONTEST_SETTINGS_STATUS")[statusId];
            var contests = transport.contests;
            // The second LinkValue argument is true only when the count is non-zero, so zero
            // contests gives a value with the flag off.
            Contests = new LinkValue(contests, contests != 0);
            var localizedNames = TLConverter.GetLocalizedStrings(transport.names);
            var defaultLanguageCode = Options.DefaultLanguageCode;
            // Prefers the name in Options.DefaultLanguageCode and otherwise takes the first
            // localized value; Enumerable.First throws InvalidOperationException when the names
            // dictionary is empty.
            Name = localizedNames.ContainsKey(defaultLanguageCode)
                ? localizedNames[defaultLanguageCode]
                : localizedNames.Values.First();
            CashDropPaytable = transport.cashDropPaytable == null
                ? null
                : new Transport.CashDropPaytableTransportConverter(transport.cashDropPaytable, server).Paytable;
            PaytableName = transport.paytableTemplateName;
            // Both amounts may be null, and ContestPrizePool receives them as nullable values
            // together with the status enum.
            Money? totalPaid = TLConverter.GetMoneyNullable(transport.convertedTotalPaid);
            Money? payoutLimit = TLConverter.GetMoneyNullable(transport.payoutLimit);
            PrizePool = new ContestPrizePool(totalPaid, payoutLimit, StatusType);
            // Schedule is always created, and StartDate, FinishDate and the status formatter read
            // from it without a null check.
            Schedule = Transport.ContestScheduleTransportConverter.Create(transport.schedule, server);
            var dateTimeZone = Schedule.DateTimeZone;
            // Without a schedule time zone, IsStartDateInPast keeps its default of false.
            if (dateTimeZone != null)
            {
                DateTime? startDate = Schedule.StartDate;
                // Compares the start date with the current UTC time converted into the schedule's
                // zone. For example, a start of 09:00 against a zone time of 11:00 gives true. A
                // null start date makes the lifted comparison false.
                IsStartDateInPast = startDate < dateTimeZone.FromUtc(DateTime.UtcNow);
            }
            // FinalPrizePool stays null when the transport omits it.
            if (transport.finalPrizePool != null)
            {
                FinalPrizePool = new ContestTotalPaid(transport.finalPrizePool, server);
            }
            // InstantPrizesPlayersCount is copied only alongside an instant prize pool, so without
            // one it stays 0.
            if (transport.instantPrizePool != null)
            {
                InstantPrizesPlayersCount = transport.instantPrizesPlayersCount;
                InstantPrizePool = new ContestTotalPaid(transport.instantPrizePool, server);
            }
            HasContests = transport.hasContests;
            Priority = transport.priority;
            PrizeDropsNumber = transport.prizeDropsNumber;
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected ContestSettingsReport()
        {
        }

        #endregion

        #region Properties

        [DisplayText("Available on face")]
        [CommonCategory]
        [MemoString]
        public string AvailableOnFace { get; }

        [DisplayText("Creation date")]
        [CommonCategory]
        [DisplayFormatString("g")]
        public DateTime CreationDate { get; }

        [DisplayText("Creator")]
        [CommonCategory]
        public string CreatorLogin { get; }

        /// <summary>
        /// Derived from CurrentContest rather than stored; the link button uses the key
        /// CONTESTS_RANKS_LINK.
        /// </summary>
        [DisplayText("Current contest")]
        [CommonCategory]
        [ShowLinkButton("CONTESTS_RANKS_LINK")]
        public string CurrentContestName => CurrentContest?.Name;

        [DisplayText("Contest type")]
        [CommonCategory]
        public string ContestTypeString { get; }

        [DisplayText("Total contests")]
        [CommonCategory]
        [ShowLinkButton("CONTESTS_LINK")]
        public LinkValue Contests { get; }

        [DisplayText("Contest settings")]
        [CommonCategory]
        public string Name { get; }

        [DisplayText("Schedule")]
        [CommonCategory]
        public ContestSchedule Schedule { get; }

        [DisplayText("Status")]
        [CommonCategory]
        public string Status { get; }

        [DisplayText("Paytable")]
        [CommonCategory]
        [AllowSort(false)]
        public ContestPrizePool PrizePool { get; }

        [DisplayText("Final prize pool")]
        [CommonCategory]
        [AllowSort(false)]
        public ContestTotalPaid FinalPrizePool { get; }

        [DisplayText("Setting ID")]
        [CommonCategory]
        public BLBaseGUID SettingId => Guid;

        [DisplayText("Instant prize pool")]
        [CommonCategory]
        [AllowSort(false)]
        public ContestTotalPaid InstantPrizePool { get; }

        /// <summary>
        /// Has no display attributes and is used only as text in the instant prize pool
        /// description.
        /// </summary>
        public int InstantPrizesPlayersCount { get; }

        [DisplayText("Setting start date")]
        [CommonCategory]
        [DisplayFormatString("g")]
        [DefaultHidden]
        public DateTime? StartDate
        {
            get
            {
                // Reads through to Schedule on each access instead of copying the value at
                // construction.
                return Schedule.StartDate;
            }
        }

        [DisplayText("Setting finish date")]
        [CommonCategory]
        [DisplayFormatString("g")]
        [DefaultHidden]
        public DateTime? FinishDate
        {
            get
            {
                return Schedule.FinishDate;
            }
        }

        [DisplayText("Priority")]
        [CommonCategory]
        [DefaultHidden]
        public int Priority { get; }

        public CurrentContest CurrentContest { get; }

        /// <summary>
        /// Computed once in the constructor against the clock at that moment, so the value does not
        /// change while the row is shown.
        /// </summary>
        public bool IsStartDateInPast { get; }

        public bool HasContests { get; }

        public ContestType ContestType { get; }

        public ContestSettingStatus StatusType { get; }

        public int? PrizeDropsNumber { get; }

        public string PaytableName { get; }

        public bool RegistrationRequired { get; }

        public CashDropPaytable CashDropPaytable { get; }

        #endregion

        public override string GetCaption()
        {
            return "Contests Settings";
        }

        /// <summary>
        /// Each string must equal a property name exactly, and the array order is the column order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                "AvailableOnFace",
                "Name",
                "ContestTypeString",
                "Schedule",
                "Status",
                "PrizePool",
                "FinalPrizePool",
                "InstantPrizePool",
                "CurrentContestName",
                "Contests",
                "CreatorLogin",
                "CreationDate",
                "SettingId",
                "StartDate",
                "FinishDate",
                "Priority"
            };
        }
    }
}
