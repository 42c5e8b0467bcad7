/*
 * Carries the arguments of the contest payout call and converts them to the TPayoutContestArgs
 * transport object. The fields are set once in the constructor and only read in CreateTransport.
 * The contest and paytable GUIDs are converted with TLConverter.PrepareGuid, and the two flags are
 * copied as they are.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Аргументы вызова сервиса PayoutContest()
    /// </summary>
    internal class PayoutContestArgs : ITransportable<TPayoutContestArgs>
    {
        #region Static and Readonly Fields

        private readonly BLBaseGUID leaderboardId;

        /// <summary>
        /// PayPrizesActionLogic passes null here when prizes are not paid right away.
        /// </summary>
        private readonly BLBaseGUID paytableTemplateId;

        /// <summary>
        /// Sent to the server as completeContest.
        /// </summary>
        private readonly bool completeLeaderboard;

        /// <summary>
        /// Sent to the server as hideContest.
        /// </summary>
        private readonly bool hideLeaderboard;

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="leaderboardId">Контест.</param>
        /// <param name="paytableTemplateId">Выплата игр.</param>
        /// <param name="completeLeaderboard">Выплатить сразу.</param>
        /// <param name="hideLeaderboard">Спрятать игру.</param>
        public PayoutContestArgs(BLBaseGUID leaderboardId, BLBaseGUID paytableTemplateId, bool completeLeaderboard, bool hideLeaderboard)
        {
            this.leaderboardId = leaderboardId;
            this.paytableTemplateId = paytableTemplateId;
            this.completeLeaderboard = completeLeaderboard;
            this.hideLeaderboard = hideLeaderboard;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public TPayoutContestArgs CreateTransport()
        {
            // Maps the leaderboard-named fields to the contest-named fields of the transport
            // object.
            return new TPayoutContestArgs
                       {
                           contestId = TLConverter.PrepareGuid(this.leaderboardId),
                           paytableTemplateId = TLConverter.PrepareGuid(this.paytableTemplateId),
                           completeContest = this.completeLeaderboard,
                           hideContest = this.hideLeaderboard
                       };
        }

        #endregion
    }
}
