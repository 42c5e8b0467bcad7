/*
 * Converts plain hand history text into HTML-like markup in three regex passes, then replaces line
 * breaks with <br> tags.
 */
using System;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    static class DetailsTextFormatter
    {
        private const string CARD = "[23456789TJQKA][shdc]";

        public static string Format(string text)
        {
            // Matches bracketed card groups, where __ marks a hidden card, plus trailing " -Xy"
            // cards. Evaluator colours only these groups.
            text = Regex.Replace(text, @"\[(([23456789TJQKA][shdc]|__) )*([23456789TJQKA][shdc]|__)\]( -[23456789TJQKA][shdc])*", Evaluator);
            text = Regex.Replace(text, @"(^#\d+|(\*\*\* (SHOW DOWN|SUMMARY) \*\*\*))", "<b>$1</b>");
            text = Regex.Replace(text, @"(^Seat.*?\(SitOut\)|-.* UTC)", "<font color=\"gray\">$1</font>", RegexOptions.Multiline);
            // This step runs last because the multiline anchors above depend on the original line
            // breaks.
            return text.Replace(Environment.NewLine, "<br>");
        }

        static string Evaluator(Match match)
        {
            // For example, "[As Kh]" becomes "[A♠ <font ...>K♥</font>]", so spades get a symbol
            // but no colour.
            return Regex.Replace(
                Regex.Replace(
                    Regex.Replace(
                        Regex.Replace(match.Value, "([23456789TJQKA])s", "$1♠"),
                    "([23456789TJQKA])c", "<font color=\"#0C800C\">$1♣</font>"),
                "([23456789TJQKA])h", "<font color=\"#E10907\">$1♥</font>"),
            "([23456789TJQKA])d", "<font color=\"#1E46F2\">$1♦</font>");
        }
    }
}
