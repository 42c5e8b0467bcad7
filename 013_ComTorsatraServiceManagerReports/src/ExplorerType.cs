/*
 * Constant string identifiers for explorers. Because they are const values, they are copied into
 * calling code at compile time, so a changed value needs callers rebuilt.
 */
namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public static class ExplorerType
    {
        public const string SERVER_EXPLORER_ID = "ServerExplorer";
        public const string PLAYER_EXPLORER_ID = "PlayerExplorer";
        public const string WEBMASTER_EXPLORER_ID = "WebmasterExplorer";
        public const string SITNGO_EXPLORER_ID = "SitNGoExplorer";
        public const string TOURNAMENT_EXPLORER_ID = "TournamentExplorer";
        public const string POKER_WINDFALL_EXPLORER_ID = "PokerWindfallExplorer";
        public const string AGENT_EXPLORER_ID = "AgentExplorer";
        public const string BOT_EXPLORER_ID = "BotExplorer";
        public const string SIMULATOR_STRATEGYEXPLORER_ID = "SimulatorStrategyExplorer";
        /// <summary>
        /// This constant holds "ClubExplorer", so any matching must use that text, not one derived
        /// from the constant's name.
        /// </summary>
        public const string CLAN_EXPLORER_ID = "ClubExplorer";
    }
}
