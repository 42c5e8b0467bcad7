/*
 * Splits a configured display name into an optional bracketed bold prefix and the plain rest, and
 * keeps the full name alongside.
 */
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class ActionName
    {
        public ActionName(BLHandHistoryActionTypeConfig config)
        {
            Full = config.FullName;

            // For example, "[Raise] to" gives bold "Raise" and normal " to", and a name without
            // brackets gives an empty bold part.
            Match display = Regex.Match(config.DisplayName, @"(\[(?<bold>.*)\])?(?<normal>.*)");
            DisplayBoldPart = display.Groups["bold"].Value;
            DisplayNormalPart = display.Groups["normal"].Value;
        }

        public string Full { get; }
        public string DisplayBoldPart { get; }
        public string DisplayNormalPart { get; }
    }
}
