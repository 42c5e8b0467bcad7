/*
 * One leaderboard participant row, decoded from the server transport object into display-ready
 * values. The transport constructor turns GUIDs into local enums through converters keyed by
 * server constants. It also wraps prize totals, users and text sources in report types, and builds
 * a creator link. The attributed properties drive grid columns, and the plain ones feed the
 * participant actions and the property descriptor's formatters.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    /// <summary>
    ///     Represents data about
    ///     <see cref="ContestParticipant">contest participant to leaderboard</see>
    /// </summary>
    internal abstract class ContestParticipantReportBase : BLReportBase
    {
        /// <summary>
        /// Leaves every property at its default value, so ContestType, ContestStatus and Status
        /// read as each enum's zero member.
        /// </summary>
        protected ContestParticipantReportBase()
        {
        }

        /// <summary>
        /// Each value is converted from the transport object. Fields holding GUIDs are converted
        /// through GetBaseGUID before they are mapped to enums.
        /// </summary>
        protected ContestParticipantReportBase(TContestParticipant transport, IServer server) : base(transport, server)
        {
            ContestName = transport.contestName;
            ContestId = transport.contestId.GetBaseGUID();
            // Maps the rank status GUID onto Excluded, Paid or Unpaid using the server's rank
            // status ids.
            Status = new ContestRankStatusEnumConverter(Constants.ContestRankStatusIds).CreateEnum(transport.status.GetBaseGUID());
            User = TLConverter.GetUser(transport.user, server);
            Points = transport.points.GetDecimal();
            Details = new BLTextSources(transport.details, server);
            // InstantPrizes stays null when the server sends no instant prize. The same holds for
            // FinalPrizes below.
            if (transport.instantPrize != null) InstantPrizes = new ContestTotalPaid(transport.instantPrize, server);
            ContestTypeId = transport.contestType.GetBaseGUID();
            // Depends on ContestTypeId, which is assigned on the previous line.
            ContestType = new ContestTypeEnumConverter(Constants.LeaderboardTypes).CreateEnum(ContestTypeId);
            // Stores the place number together with a flag telling whether the place is final. The
            // descriptor grays out and annotates places that are not fixed.
            Place = (transport.place, transport.placeFixed);
            var status = transport.contestStatus.GetBaseGUID();
            ContestStatus = new ContestStatusEnumConverter(Constants.ContestStatuses).CreateEnum(status);
            if (transport.finalPrize != null) FinalPrizes = new ContestTotalPaid(transport.finalPrize, server);
            RegistrationDate = transport.registrationDate.GetDateTime();
            var creator = TLConverter.GetInitiator(transport.creator);
            if (creator != null)
            {
                // Only player creators get a link with a URL. Any other creator type is shown by
                // name without one.
                var withUrl = creator.Type.Equals(Constants.UserTypes.Player);
                CreatorLink = new InitiatorExplorerLink(creator, creator.Name, server, withUrl);
            }
            else CreatorLink = new LinkValue(SYSTEM, showlink: false);

            var scheduleType = transport.contestScheduleType.GetBaseGUID();
            ContestScheduleType = new ContestSchedulePeriodEnumConverter(Constants.LeaderboardSchedulePeriodIds).CreateEnum(scheduleType);
            ContestSettingId = transport.contestSettingId.GetBaseGUID();
        }

        /// <summary>
        /// Reads through User, so a null User would make this throw.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => User.ShortId;

        #region Properties for grid representation and sorting

        /// <summary>
        /// Formatted as text by the descriptor rather than shown as a raw tuple.
        /// </summary>
        [CommonCategory]
        [DisplayText("Place")]
       
        public (int place, bool isFixed) Place { get; }

        /// <summary>
        ///     Displays related to this participant lbp
        /// </summary>
        [CommonCategory]
        [DisplayText("LBP")]
        [EditMaskString(EditMaskKeys.Numeric | EditMaskKeys.Precision2 | EditMaskKeys.Zero)]
        public decimal Points { get; }

        /// <summary>
        ///     Returns details for properly processing at
        ///     <see cref="ContestParticipantReportPropertiesDescriptor.FormatDetails" />
        /// </summary>
        [CommonCategory]
        [DisplayText("Details")]
        public BLTextSources Details { get; }

        /// <summary>
        ///     Displays related to this participant final prize
        /// </summary>
        [CommonCategory]
        [DisplayText("Final prizes")]
        [AllowSort(false)]
        public ContestTotalPaid FinalPrizes { get; }

        /// <summary>
        ///     Displays related to this participant instant prize
        /// </summary>
        [CommonCategory]
        [DisplayText("Instant prizes")]
        [AllowSort(false)]
        public ContestTotalPaid InstantPrizes { get; }

        #endregion

        [CommonCategory]
        [DisplayText("Registration date")]
        [DisplayFormatString("G")]
        public DateTime RegistrationDate { get; }

        [CommonCategory]
        [DisplayText("Creator")]
        [ShowLinkButton]
        public LinkValue CreatorLink { get; }

        /// <summary>
        /// ContestType and ContestStatus are used by the action's enable rule and by the
        /// descriptor's formatters.
        /// </summary>
        public ContestType ContestType { get; }
        public ContestStatus ContestStatus { get; }
        public string ContestName { get; }
        /// <summary>
        /// The raw type GUID, kept protected for derived reports.
        /// </summary>
        protected BLBaseGUID ContestTypeId { get; }

        [CommonCategory]
        [DisplayText("Contest ID")]
        [DefaultHidden]
        public BLBaseGUID ContestId { get; }

        public BLUser User { get; }

        public ContestSchedulePeriod ContestScheduleType { get; }
        public BLBaseGUID ContestSettingId { get; }

        public ContestRankStatus Status { get; }

        /// <summary>
        /// Loaded once from resources. It is used for the creator cell when the transport has no
        /// creator.
        /// </summary>
        private static readonly string SYSTEM = Properties.Resources.SYSTEM;
    }
}
