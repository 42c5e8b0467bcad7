/*
 * Player hand attribute kinds; Pbl is 0 and the others follow implicitly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute
{
    internal enum PlayerHandAttributeType
    {
        Pbl = 0,
        Fr,
        Fe,
        Fsh,
        NewPlayer
    }
}
