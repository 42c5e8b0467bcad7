/*
 * Defines the mark keys used by player notes: eight color constants holding "0" through "7", plus
 * NOT_SET, which ColorMarkConverter uses as its fallback key.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes
{
    public static class MarkType
    {
        public const string RED = "0";
        public const string ORANGE = "1";
        public const string YELLOW = "2";
        public const string LIGHT_GREEN = "3";
        public const string DARK_GREEN = "4";
        public const string LIGHT_BLUE = "5";
        public const string DARK_BLUE = "6";
        public const string MAGENTA = "7";
        public static readonly string NOT_SET = string.Empty;
    }
}
