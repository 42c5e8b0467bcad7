/*
 * Statistics groupings: Game is 0, then GameMachine 1, Room 2, GameSession 3.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal enum SlotStatisticsType
    {
        Game = 0,
        GameMachine,
        Room,
        GameSession,
    }
}
