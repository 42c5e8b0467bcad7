/*
 * Adjustment action logic for tournament money that accepts either one player or a list of
 * players. It supplies the view model the base action logic works with, and that view model is
 * backed by a tournament money adjustment service.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    class TournamentMoneyAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
    {
        public TournamentMoneyAdjustmentActionLogic(Users.Common.BLPlayer player, IServer server) : base(player, server)
        { }

        public TournamentMoneyAdjustmentActionLogic(System.Collections.Generic.IReadOnlyList<Users.Common.BLPlayer> users, IServer server) : base(users, server)
        { }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            // The service is built from the players and server held by the base class.
            return new Users.Player.Cashier.TMAdjustment.PlayerTournamentMoneyAdjustmentViewModel(new Users.Player.Cashier.TMAdjustment.PlayerTournamentMoneyAdjustmentService(players, server));
        }
    }
}
