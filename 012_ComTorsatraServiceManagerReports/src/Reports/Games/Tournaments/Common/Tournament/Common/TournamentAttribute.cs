/*
 * Tournament attributes with explicit values 0 to 46. Values 0 to 42 run by name from
 * AllInTournament to UseSeriesPlayers, and Flipout, AllInOrFold, BountyJackpot and BombPot follow
 * at 43 to 46. Seat members run by name, not by size, so Seats10Max is 28 and SeatsHeadsUp 36.
 * Shared names differ from PokerTableAttribute, e.g. BombPot is 46 here and 33 there.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common
{
    public enum TournamentAttribute
    {
        AllInTournament = 0,
        Anonymous = 1,
        Boost = 2,
        ButtonBlind = 3,
        DealMaking = 4,
        DenyRebuysInPrizes = 5,
        FantasyClassic = 6,
        FantasyNone = 7,
        FantasyProgressiveClassic = 8,
        FantasyProgressiveUnlimited = 9,
        FantasyUnlimited = 10,
        Freeroll = 11,
        Freezeout = 12,
        Gtd = 13,
        International = 14,
        Knockout = 15,
        LateRegistration = 16,
        LiveTournament = 17,
        LrProtection = 18,
        MainEvent = 19,
        MultiEntry = 20,
        Password = 21,
        Rebuy = 22,
        RebuyAddon = 23,
        RebuyForAllIn = 24,
        Regular = 25,
        ReEntry = 26,
        Satellite = 27,
        Seats10Max = 28,
        Seats3Max = 29,
        Seats4Max = 30,
        Seats5Max = 31,
        Seats6Max = 32,
        Seats7Max = 33,
        Seats8Max = 34,
        Seats9Max = 35,
        SeatsHeadsUp = 36,
        Shootout = 37,
        SNG = 38,
        TimeLimited = 39,
        Tournament = 40,
        TournamentJackpot = 41,
        UseSeriesPlayers = 42,
        Flipout = 43,
        AllInOrFold = 44,
        BountyJackpot = 45,
        BombPot = 46,
    }
}
