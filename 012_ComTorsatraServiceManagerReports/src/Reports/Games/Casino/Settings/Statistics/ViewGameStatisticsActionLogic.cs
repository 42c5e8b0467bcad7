/*
 * Loads statistics for a whole game by name through GET_GAME_STATISTICS. The first load is
 * restricted to used game parameters, and the bean's ChangeMode can rerun the load with either
 * flag value.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class ViewGameStatisticsActionLogic : BaseViewSlotStatisticsActionLogic
    {
        private readonly string gameName;

        public ViewGameStatisticsActionLogic(CasinoGamesReport game) :
            base(SlotStatisticsType.Game, game.Caption, game.Server)
        {
            gameName = game.GameName;
            // Each reload goes through the same completion handler, so it replaces
            // bean.Statistics.
            bean.ChangeMode = Load;
        }

        protected override void LoadStatistics()
        {
            Load(true);
        }

        private void Load(bool onlyForUsingGameParameters)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_GAME_STATISTICS, server,
                new object[] { gameName, onlyForUsingGameParameters }, typeof(BLGameStatistics), LoadStatisticsCompleted);
        }
    }
}
