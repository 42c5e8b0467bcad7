/*
 * Poker table attributes with explicit values 0 to 33, mixing options, fantasy modes and seat
 * counts. Seat members run by name, not by size: Seats10Max is 21, Seats3Max 22, SeatsHeadsUp 29.
 * Shared names carry other numbers in PokerTableGroupOptionType and TournamentAttribute, e.g.
 * Anonymous is 0 here, 6 and 1 there.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    public enum PokerTableAttribute
    {
        Anonymous = 0,
        Boost = 1,
        Jackpot = 2,
        Straddle = 3,
        StraddleRestraddle = 4,
        RunItTwice = 5,
        RunItThreeTimes = 6,
        Private = 7,
        Ante = 8,
        Cap = 9,
        DisconnectionProtection = 10,
        Regular = 11,
        Password = 12,
        Clan = 13,
        AllInCashout = 14,
        ButtonBlind = 15,
        FantasyClassic = 16,
        FantasyNone = 17,
        FantasyProgressiveClassic = 18,
        FantasyProgressiveUnlimited = 19,
        FantasyUnlimited = 20,
        Seats10Max = 21,
        Seats3Max = 22,
        Seats4Max = 23,
        Seats5Max = 24,
        Seats6Max = 25,
        Seats7Max = 26,
        Seats8Max = 27,
        Seats9Max = 28,
        SeatsHeadsUp = 29,
        Table = 30,
        Flipout = 31,
        AllInOrFold = 32,
        BombPot = 33
    }
}
