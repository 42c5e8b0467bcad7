/*
 * The "Pay prizes" action for one selected contest. CheckActionState decides from the fixed flag,
 * contest type and status whether the action is available. Execute sends lotteries to
 * PayLotteryPrizesActionLogic and every other type to PayPrizesActionLogic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    internal class PayPrizesAction : SingleSelectionAction
    {
        #region Methods

        public override string GetCaption()
        {
            return "Pay prizes";
        }

        protected override string Permission => "Pay contest prizes";

        /// <summary>
        /// A contest that is not fixed is always disabled. Tournament and CashDropV2 are enabled
        /// whatever their status. A lottery needs ReadyToPay or Paying. Every other type needs
        /// ReadyToPay.
        /// </summary>
        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            var contestReport = (ContestReport)selectedObject;

            if (!contestReport.ContestFixed)
            {
                return ActionState.Disabled;
            }

            var contestType = contestReport.ContestType;

            // Турниры могут быть выплачены сразу.
            if (contestType == ContestType.Tournament || contestType == ContestType.CashDropV2)
            {
                return ActionState.Enabled;
            }

            var contestStatus = contestReport.ContestStatus;

            if (contestType == ContestType.Lottery)
            {
                if (contestStatus != ContestStatus.ReadyToPay && contestStatus != ContestStatus.Paying)
                {
                    return ActionState.Disabled;
                }

                // A lottery in Paying stays payable, so payment can go on after it has started.
                return ActionState.Default;
            }

            if (contestStatus != ContestStatus.ReadyToPay)
            {
                return ActionState.Disabled;
            }

            return ActionState.Default;
        }

        /// <summary>
        /// Only lotteries use the separate lottery payout logic; the other logic also gets the
        /// controller's links manager.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var leaderboard = (ContestReport)selectedObject;

            if (leaderboard.ContestType == ContestType.Lottery)
            {
                new PayLotteryPrizesActionLogic(leaderboard).Call();
            }
            else
            {
                new PayPrizesActionLogic(leaderboard, controller.LinksManager).Call();
            }
        }

        /// <summary>
        /// Throws NotSupportedException; the overload that takes a controller does the work for
        /// this action.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }
}
