/*
 * Mission kinds with explicit values 0 to 16, spanning comp points, poker hands and tournaments,
 * casino games and cash table play. An unset value reads as EarnCompPoints, value 0.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    internal enum MissionType
    {
        EarnCompPoints = 0,
        PlayHands = 1,
        PlayTournaments = 2,
        KickPlayers = 3,
        GetSpecificCombination = 4,
        ExchangeCompPoints = 5,
        GenerateRake = 6,
        EnterLobby = 7,
        AccumulateWinningsInCasinoGames = 8,
        GetSpecificPrizeInSlotGames = 9,
        GetWinningStreakInCasinoGames = 10,
        PlaceBetsInCasinoGames = 11,
        PlayRoundsInCasinoGames = 12,
        EarnCpLevel = 13,
        BluffAtCashTables = 14,
        GoAllInAtCashTables = 15,
        WinHandsAgainstCombination = 16,
    }
}
