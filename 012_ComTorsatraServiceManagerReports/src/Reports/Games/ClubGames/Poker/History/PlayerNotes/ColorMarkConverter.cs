/*
 * Builds display labels for note marks: each MarkType key maps to an HTML-style colored circle
 * followed by the color's name. The constructor fills three lookups in order: colored circles from
 * the color table, then Names, then the combined marks built from both. After construction,
 * GetMark is a single dictionary lookup that falls back to the NOT_SET label.
 */
using System.Linq;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes
{
    public class ColorMarkConverter
    {
        private const string BLACK_CIRCLE = "●";

        private readonly IReadOnlyDictionary<string, string> coloredCircles;

        private readonly IReadOnlyDictionary<string, string> marks;

        /// <summary>
        /// This order matters. GetMarksDictionary calls GetFullMark, which reads coloredCircles and
        /// Names, so both must be assigned before marks.
        /// </summary>
        public ColorMarkConverter()
        {
            coloredCircles = GetColoredCirclesDictionary();
            Names = GetNamesDictionary();
            marks = GetMarksDictionary();
        }

        public IReadOnlyDictionary<string, string> Names { get; }

        /// <summary>
        /// Null is checked first because Dictionary.ContainsKey throws on a null key. Both null and
        /// any key outside MarkType's values return the NOT_SET label. For example,
        /// GetMark(MarkType.RED) returns "&lt;color=#C21919&gt;●&lt;/color&gt; red".
        /// </summary>
        public string GetMark(string markIndex)
        {
            if (markIndex == null || !marks.ContainsKey(markIndex))
            {
                return marks[MarkType.NOT_SET];
            }

            return marks[markIndex];
        }

        private IReadOnlyDictionary<string, string> GetMarksDictionary()
        {
            // The keys come from coloredCircles, so every colored key also needs a Names entry. A
            // key added to the color table without a name would make GetName throw
            // KeyNotFoundException during construction.
            return coloredCircles.Keys.ToDictionary(key => key, GetFullMark);
        }

        private static IReadOnlyDictionary<string, string> GetColoredCirclesDictionary()
        {
            return GetMarksColorDictionary()
                .ToDictionary(pair => pair.Key, pair => $"<color={pair.Value}>{BLACK_CIRCLE}</color>");
        }

        private static IReadOnlyDictionary<string, string> GetNamesDictionary()
        {
            return new Dictionary<string, string>
            {
                {MarkType.RED, "red"},
                {MarkType.ORANGE, "orange"},
                {MarkType.YELLOW, "yellow"},
                {MarkType.LIGHT_GREEN, "light green"},
                {MarkType.DARK_GREEN, "dark green"},
                {MarkType.LIGHT_BLUE, "light blue"},
                {MarkType.DARK_BLUE, "dark blue"},
                {MarkType.MAGENTA, "magenta"},
                {MarkType.NOT_SET, "not set"}
            };
        }

        private static IReadOnlyDictionary<string, string> GetMarksColorDictionary()
        {
            return new Dictionary<string, string>
            {
                {MarkType.RED, "#C21919"},
                {MarkType.ORANGE, "#CE6D23"},
                {MarkType.YELLOW, "#EDB500"},
                {MarkType.LIGHT_GREEN, "#5CEA10"},
                {MarkType.DARK_GREEN, "#0FB432"},
                {MarkType.LIGHT_BLUE, "#1CC1C2"},
                {MarkType.DARK_BLUE, "#1E66C6"},
                {MarkType.MAGENTA, "#C521CB"},
                {MarkType.NOT_SET, "#808080"}
            };
        }

        private string GetHtmlColoredCircle(string markIndex)
        {
            return coloredCircles[markIndex ?? MarkType.NOT_SET];
        }

        private string GetName(string markIndex)
        {
            return Names[markIndex ?? MarkType.NOT_SET];
        }

        private string GetFullMark(string markIndex)
        {
            var coloredCircle = GetHtmlColoredCircle(markIndex);
            var name = GetName(markIndex);

            return coloredCircle + " " + name;
        }
    }
}
