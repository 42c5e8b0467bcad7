/*
 * Tournament outcomes a play-tournaments mission can require, from early elimination to reaching
 * prizes, a top or a place; explicit values 0 to 8.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments
{
    public enum PlayTournamentsMissionPlayerMust
    {
        EliminatedFirst = 0,
        EliminatedOnBubble = 1,
        ReachPrizes = 2,
        ReachTop = 3,
        ReachedFinalTable = 4,
        TakePlace = 5,
        WonTicket = 6,
        WinNothing = 7,
        EliminatedBeforePrizes = 8
    }
}
