/*
 * Starts the token or cash reset for one player or for several. The base class stores the players
 * and the server. CreateViewModel builds a ResetPlayerTokensBalanceService from them and wraps it
 * in the matching view model.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    class ResetPlayerTokensBalanceActionLogic : BasePlayerAdjustmentActionLogic
    {
        public ResetPlayerTokensBalanceActionLogic(BLPlayer player, IServer server) : base(player,server)
        {
        }

        public ResetPlayerTokensBalanceActionLogic(IReadOnlyList<BLPlayer> users, IServer server) : base(users,server)
        {
        }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            return new ResetPlayerTokensBalanceViewModel(new ResetPlayerTokensBalanceService(players,server));
        }
    }
}
