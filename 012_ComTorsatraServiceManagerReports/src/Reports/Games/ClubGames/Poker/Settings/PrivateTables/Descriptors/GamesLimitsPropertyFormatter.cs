/*
 * Renders the Games column as HTML. Game names are joined by commas and followed by the limits
 * text, which gets a gray colour tag and a (Hidden) suffix when not visible.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors
{
    internal class GamesLimitsPropertyFormatter : ReportPropertyDescriptor<ValueVisible<GamesLimits>>
    {
        public GamesLimitsPropertyFormatter()
        {
            HasValueFormatter(Format);
            AsHtml();
        }

        private static string GetHiddenString(string value, bool visible)
        {
            // Empty or null limits come back unchanged, so a missing value never shows a grey
            // (Hidden) marker.
            if (visible || string.IsNullOrEmpty(value))
                return value;

            return $"<color=gray>{value} (Hidden)</color>";
        }

        private static string Format(ValueVisible<GamesLimits> gamesDescriptionVisible)
        {
            GamesLimits gamesLimit = gamesDescriptionVisible.Value;

            string gameTypesString = string.Join(", ", gamesLimit.GameTypes);
            string limitsString = GetHiddenString(gamesLimit.Limits, gamesDescriptionVisible.Visible);

            // Example: names [A, B] with hidden limits L give "A, B, <color=gray>L
            // (Hidden)</color>".
            return string.Join(", ", gameTypesString, limitsString);
        }
    }
}
