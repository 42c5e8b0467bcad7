/*
 * Poker table option groups with explicit values 0 to 12; the numbering differs from
 * PokerTableAttribute, e.g. Ante is 0 here but 8 there.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common
{
    public enum PokerTableGroupOptionType
    {
        Ante = 0,
        Cap = 1,
        Straddle = 2,
        Restraddle = 3,
        RunItTwice = 4,
        BBJ = 5,
        Anonymous = 6,
        Password = 7,
        Disconnection = 8,
        AllInCashout = 9,
        Flipout = 10,
        AllInOrFold = 11,
        BombPot = 12
    }
}
