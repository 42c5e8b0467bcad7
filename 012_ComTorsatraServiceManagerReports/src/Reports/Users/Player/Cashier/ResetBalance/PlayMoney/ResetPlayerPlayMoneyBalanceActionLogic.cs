/*
 * Starts the play money reset for one player or for several. The base class stores the players and
 * the server. CreateViewModel then builds a play money reset service from them and wraps it in the
 * matching view model.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    class ResetPlayerPlayMoneyBalanceActionLogic : BasePlayerAdjustmentActionLogic
    {
        public ResetPlayerPlayMoneyBalanceActionLogic(BLPlayer player, IServer server)
            : base(player, server)
        {
        }

        public ResetPlayerPlayMoneyBalanceActionLogic(IReadOnlyList<BLPlayer> users, IServer server)
            : base(users, server)
        {
        }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            return new ResetPlayerPlayMoneyBalanceViewModel(new ResetPlayerPlayMoneyBalanceService(players, server));
        }
    }
}
