/*
 * A serializable, paged filter for the participants of one contest. It covers an LBP range, player
 * login and short ID upload lists, and the contest id. The contest id is never serialized and must
 * be set before the filter applies. GetTransport copies these values into the server's ranks
 * filter object.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    /// <summary>
    ///     Represents filter for
    ///     <see cref="ContestParticipant">contest participants to leaderboard</see>
    ///     Applies filter by contest id
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class ContestParticipantReportFilter : BLReportBaseFilter
    {
        private BLDecimalRange points;

        /// <summary>
        /// The selector attributes link these upload lists to player login and short ID query
        /// filters.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// Excluded from serialization, so a filter restored from saved state has no contest until
        /// one is assigned.
        /// </summary>
        [NonSerialized] 
        private BLBaseGUID contestId;

        protected ContestParticipantReportFilter()
        {
        }

        protected ContestParticipantReportFilter(IServer server) : base(server)
        {
        }

        protected ContestParticipantReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// The filter is not applied until a non-empty contest id is present.
        /// </summary>
        public override bool IsAppliable()
        {
            return ContestId != null && !ContestId.IsEmpty;
        }

        /// <summary>
        ///     Returns lbp range
        /// </summary>
        [CommonCategory]
        [DisplayText("LBP amount")]
        public BLDecimalRange Points
        {
            get => points;
            set => points = value;
        }

        [CommonCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Default)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Numeric)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        public BLBaseGUID ContestId
        {
            get => contestId;
            set => contestId = value;
        }

        /// <summary>
        /// Fresh login and short ID transport objects are created first and then filled by
        /// SetUploadFilterData. InitFilter runs last so that base settings are added to the
        /// finished transport.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TContestRanksFilter
            {
                points = TLConverter.PrepareDecimalRange(Points),
                contest = TLConverter.PrepareGuid(ContestId),
                playerLogin = new TPlayerLogin(),
                playerShortId = new TPlayerShortId(),
            };

            SetUploadFilterData(PlayerLogin, transport.playerLogin);
            SetUploadFilterData(PlayerShortId, transport.playerShortId);
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Sorting is offered on player login, short ID and points only.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {nameof(PlayerLogin), nameof(PlayerShortId), nameof(Points)};
        }
    }
}
