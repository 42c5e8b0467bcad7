/*
 * Sends the PAYOUT_CONTEST request for one contest. The arguments come from the choices in the
 * inherited bean, and the result goes to the inherited SaveCompleted handler.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.ReportsBase;

    internal class PayPrizesActionLogic : BaseContestActionLogic
    {
        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="contestReport">ContestReport.</param>
        /// <param name="linksManager">Менеджер ссылок.</param>
        public PayPrizesActionLogic(ContestReport contestReport, ILinksManager linksManager)
            : base(true, contestReport.Guid, contestReport.ContestType, contestReport.Server, linksManager)
        {
        }

        #endregion

        #region Methods

        protected override void Save()
        {
            // The paytable template id is sent only when PayPrizesNow is set; otherwise it is
            // null. The complete and hide flags are passed as chosen.
            var args = new PayoutContestArgs(
                this.leaderboardId,
                this.bean.PayPrizesNow? this.bean.PaytableBean.PaytableTemplateId : null,
                this.bean.CompleteContest,
                this.bean.HideContest);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.PAYOUT_CONTEST, this.server, new object[] { args.CreateTransport() }, typeof(ContestReport), new System.EventHandler<AsyncCallEventArgs>(SaveCompleted));
        }

        #endregion
    }
}
