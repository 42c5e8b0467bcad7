/*
 * Maps each explorer id to its controller type in the shared controllers manager, with one call
 * per explorer and ten in all. Only the server explorer passes true, which marks it as the
 * default. The explorers appear in the same order as the descriptors created in
 * ReportsInitializer.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    /// <summary>
    /// Registers the controller of every explorer. The server explorer is the default one, opened
    /// when the main window starts.
    /// </summary>
    public static class ControllersRegistrator
    {
        public static void RegisterAll()
        {
            var controllersManager = ControllersManager.Instance;
            // The third argument true makes this controller the default; every other registration
            // leaves it out.
            controllersManager.RegisterController(ExplorerType.SERVER_EXPLORER_ID, typeof(BLServersController), true);
            controllersManager.RegisterController(ExplorerType.PLAYER_EXPLORER_ID, typeof(BLPlayersController));
            controllersManager.RegisterController(ExplorerType.WEBMASTER_EXPLORER_ID, typeof(BLWebMastersController));
            controllersManager.RegisterController(ExplorerType.SITNGO_EXPLORER_ID, typeof(BLSitNGoController));
            controllersManager.RegisterController(ExplorerType.TOURNAMENT_EXPLORER_ID, typeof(BLTournamentController));
            controllersManager.RegisterController(ExplorerType.POKER_WINDFALL_EXPLORER_ID, typeof(BLPokerWindfallController));
            controllersManager.RegisterController(ExplorerType.AGENT_EXPLORER_ID, typeof(BLAgentControler));
            controllersManager.RegisterController(ExplorerType.BOT_EXPLORER_ID, typeof(BLBotControler));
            controllersManager.RegisterController(ExplorerType.SIMULATOR_STRATEGYEXPLORER_ID, typeof(BLSimulatorStrategyController));
            // The type names are used as they stand; the manager receives types, not instances, so
            // nothing is constructed here.
            controllersManager.RegisterController(ExplorerType.CLAN_EXPLORER_ID, typeof(ClanController));
        }
    }
}
