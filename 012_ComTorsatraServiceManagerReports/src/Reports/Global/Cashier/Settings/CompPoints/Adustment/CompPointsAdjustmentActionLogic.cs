/*
 * Wires comp points adjustments into the shared player adjustment flow. It accepts one player or a
 * list of players and supplies the comp points view model and service that the base logic displays
 * when Call runs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    internal class CompPointsAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
    {
        public CompPointsAdjustmentActionLogic(BLPlayer player, IServer server) : base(player, server)
        {
        }

        public CompPointsAdjustmentActionLogic(IReadOnlyList<BLPlayer> users, IServer server) : base(users, server)
        {
        }

        /// <summary>
        /// The players and server come from the base class, which stores what the constructor
        /// received.
        /// </summary>
        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            return new PlayerCompPointsAdjustmentViewModel(new PlayerCompPointsAdjustmentService(players, server));
        }
    }
}
