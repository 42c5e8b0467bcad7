/*
 * Represents one row of the contest list, built from a TContest transport. The constructor turns
 * raw transport fields into display values. It resolves type and status GUIDs into dictionary
 * names and enums, converts money, chips and schedule data, and wraps prize totals into
 * ContestTotalPaid and InstantPrize objects. Properties with CommonCategory and DisplayText form
 * the visible columns. Others, such as Visible and ContestStatus, are read by
 * ContestReportPropertiesDescriptor and the instant-prize display. GetOrderProperties fixes the
 * column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    /// <summary>
    /// Отчет по контестам
    /// </summary>
    [ClassVersion("1.25")]
    internal class ContestReport : BLReportBase
    {
        #region Constructors

        /// <summary>
        /// Leaves every property at its default, including a null AvailableOnFace.
        /// </summary>
        protected ContestReport()
        {
        }

        protected ContestReport(TContest transport, IServer server)
            : base(transport, server)
        {
            // A missing face list becomes an empty array, so code reading AvailableOnFace after
            // this constructor never sees null.
            this.AvailableOnFace = transport.availableOnFace?.ToArray() ?? new string[0];
            // An empty list shows the ALL resource text instead of a blank cell; otherwise the
            // faces are joined one per line.
            this.AvailableOnFaceString = this.AvailableOnFace.Any()
                ? this.AvailableOnFace.GetMultiLineString()
                : Resources.ALL;

            this.StartDate = transport.startDate.GetDateTime();
            this.EndDate = transport.finishDate.GetDateTime();

            // One persist GUID drives both the dictionary display name and the ContestType enum
            // produced with Constants.LeaderboardTypes.
            var contestTypePersistId = TLConverterBase.GetBaseGUID(transport.contestType);
            this.ContestTypeName = ServerDictionaries.GetDictionary("DYID_CONTEST_TYPE")[contestTypePersistId];
            this.ContestType = new ContestTypeEnumConverter(Constants.LeaderboardTypes).CreateEnum(contestTypePersistId);

            this.Name = transport.name;
            this.ParticipantsLink = transport.participants;
            this.Visible = transport.visible;
            // The status GUID is converted once and then feeds both the ContestStatus enum and the
            // selector whose current item text becomes StatusString.
            var status = TLConverter.GetBaseGUID(transport.status);
            this.ContestStatus = new ContestStatusEnumConverter(Constants.ContestStatuses).CreateEnum(status);
            this.Status = TLConverter.GetTypesSelector("DYID_CONTEST_STATUS", server, status, true);
            this.StatusString = this.Status.GetCurrentItemText;

            // FinalPrizes stays null when the transport carries no final prizes.
            if (transport.finalPrizes != null)
            {
                FinalPrizes = new ContestTotalPaid(transport.finalPrizes, server);
            }

            this.ContestFixed = transport.@fixed;
            // ScheduleType is copied from the converted schedule, so the schedule must be built
            // first.
            this.Schedule = ContestScheduleTransportConverter.Create(transport.schedule, server);
            this.ScheduleType = Schedule.Type;

            // When lotteryPoints is absent, LotteryPoints keeps its default of 0. Otherwise the
            // Chips value is converted to double.
            if (transport.lotteryPoints != null)
                this.LotteryPoints = Convert.ToDouble(new Chips(transport.lotteryPoints).Value);

            this.LotteryTicketsCount = transport.lotteryTicketsCount;
            this.AdditionalInfo = transport.additionalInfo;

            // Must run after ContestStatus is assigned, because GetInstantPrizes passes
            // ContestStatus into InstantPrize, where it decides the progress bar color.
            this.InstantPrizes = GetInstantPrizes(transport);

            // These ids and money values are converted from transport wrappers; the money values
            // become null-capable and are not shown as columns.
            this.PayoutTemplateId = transport.payoutTemplateId.GetBaseGUID();
            this.ContestSettingId = transport.contestSettingId.GetBaseGUID();
            this.ConvertedTotalPaid = transport.convertedTotalPaid.GetMoneyNullable();
            this.PayoutLimit = transport.payoutLimit.GetMoneyNullable();
            this.AutomaticPrizePayment = transport.automaticPrizePayment;
        }

        /// <summary>
        /// Returns null when the transport has no instant prize total, and the counters are then
        /// ignored. Otherwise it combines the total, paid count, count limit and current status
        /// into one InstantPrize, which ContestInstantPrizePropertyDescriptor formats.
        /// </summary>
        private InstantPrize GetInstantPrizes(TContest transport)
        {
            if (transport.instantPrizes == null)
            {
                return null;
            }

            var total = new ContestTotalPaid(transport.instantPrizes, Server);

            var instantPrizesCount = transport.instantPrizesCount;
            var totalLimit = transport.instantPrizesCountTotalLimit;
            return new InstantPrize(total, instantPrizesCount, totalLimit, ContestStatus);
        }

        #endregion

        #region Common

        /// <summary>
        /// Для версии клуба для боев
        /// </summary>
        [CommonCategory]
        [DisplayText("Available on face")]
        [MemoString]
        public string AvailableOnFaceString { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string StatusString { get; }

        [CommonCategory]
        [DisplayText("Schedule")]
        public ContestSchedule Schedule { get; }

        /// <summary>
        /// Mirrors ParticipantsLink with the same title and Sum summary but without the link
        /// button; only ParticipantsLink appears in the column order.
        /// </summary>
        [CommonCategory]
        [DisplayText("Participants")]
        [Summary(SummaryType.Sum)]
        public int Participants => this.ParticipantsLink;

        [CommonCategory]
        [DisplayText("Participants")]
        [ShowLinkButton("CONTESTS_RANKS_LINK")]
        [Summary(SummaryType.Sum)]
        public int ParticipantsLink { get; }

        /// <summary>
        /// The link button key offers either the ranks or the lottery tickets, under one key.
        /// </summary>
        [CommonCategory]
        [DisplayText("Contest name")]
        [ShowLinkButton("CONTESTS_RANKS_OR_LOTTERY_TICKETS_LINK")]
        public string Name { get; }

        /// <summary>
        /// Exposes the report's inherited Guid under a contest-specific name; the column is hidden
        /// by default.
        /// </summary>
        [CommonCategory]
        [DisplayText("Contest ID")]
        [DefaultHidden]
        public BLBaseGUID ContestId => Guid;

        [CommonCategory]
        [DisplayText("Contest type")]
        public string ContestTypeName { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("g")]
        public DateTime EndDate { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("g")]
        public DateTime StartDate { get; }

        /// <summary>
        /// Sorting is turned off because the value is a composite object rather than a plain number
        /// or string. InstantPrizes below is handled the same way.
        /// </summary>
        [CommonCategory]
        [DisplayText("Final prizes")]
        [AllowSort(allow: false)]
        public ContestTotalPaid FinalPrizes { get; }

        /// <summary>
        /// Shown under the title "Lottery tickets", but holds the chips-converted lottery points;
        /// LotteryTicketsCount is a separate value.
        /// </summary>
        [CommonCategory]
        [DisplayText("Lottery tickets")]
        public double LotteryPoints { get; }

        [CommonCategory]
        [DisplayText("Additional info")]
        [MemoString]
        public string AdditionalInfo { get; }

        [CommonCategory]
        [DisplayText("Instant prizes")]
        [AllowSort(allow: false)]
        public InstantPrize InstantPrizes { get; }

        #endregion

        /// <summary>
        /// The properties from here on have no DisplayText and are kept for other code, such as the
        /// visibility check in ContestReportPropertiesDescriptor.
        /// </summary>
        public bool ContestFixed { get; }

        public bool Visible { get; }
        
        public ContestType ContestType { get; }

        public TypesSelector Status { get; }
        public ContestStatus ContestStatus { get; }

        /// <summary>
        /// Для версии клуба для боев
        /// </summary>
        public int LotteryTicketsCount { get; }

        /// <summary>
        /// Для версии клуба для боев
        /// </summary>
        public string[] AvailableOnFace { get; }

        #region Common

        public bool AutomaticPrizePayment { get; }

        public BLBaseGUID ContestSettingId { get; }
        public Money? ConvertedTotalPaid { get; }
        public Money? PayoutLimit { get; }

        public BLBaseGUID PayoutTemplateId { get; }

        public ContestSchedulePeriod ScheduleType { get; }

        #endregion

        public override string GetCaption()
        {
            return "Contests List";
        }

        /// <summary>
        /// Participants, LotteryPoints and the properties without DisplayText are left out of this
        /// ordering.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(AvailableOnFaceString),
                nameof(ContestId),
                nameof(Name),
                nameof(ContestTypeName),
                nameof(Schedule),
                nameof(StatusString),
                nameof(ParticipantsLink),
                nameof(StartDate),
                nameof(EndDate),
                nameof(FinalPrizes),
                nameof(InstantPrizes),
                nameof(AdditionalInfo)
            };
        }
    }
}
