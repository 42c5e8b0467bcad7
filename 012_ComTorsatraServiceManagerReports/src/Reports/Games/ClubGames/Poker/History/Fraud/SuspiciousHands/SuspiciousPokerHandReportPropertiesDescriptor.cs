/*
 * Sets how suspicious hand rows appear in the grid. It enables alternating band highlight and HTML
 * rendering of both card strings and the hero nickname. It adds text formatters for the attribute
 * list and the game, and red text for risky percentage values. Each formatter is a static method
 * registered through WithProperty in Configure.
 */
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
    class SuspiciousPokerHandReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<SuspiciousPokerHandReport>
    {
        public override void Configure()
        {
            HasHighlightEvenBand();
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.PocketCards).HasValueFormatter(new PokerCardsFormatter()).AsHtml();
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.WinnerPocketCards).HasValueFormatter(new PokerCardsFormatter()).AsHtml();
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.PlayerHandAttributeNames).HasValueFormatter(FormatPlayerHandAttributes);
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.Game).HasValueFormatter(FormatGame);

            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.Equity).HasColorFormatter(FormatEquityColor);
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.NeedToCallPercent).HasColorFormatter(FormatNeedToCallPercentColor);
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.StackLostPercent).HasColorFormatter(FormatStackLostPercentColor);
            WithProperty(suspiciousPokerHandReport => suspiciousPokerHandReport.HeroNicknameLink).HasValueFormatter(FormatHeroNickname).AsHtml();
        }

        /// <summary>
        /// Joins the short names with single spaces; an empty list gives an empty string.
        /// </summary>
        private static string FormatPlayerHandAttributes(IReadOnlyList<string> playerHandAttributes)
        {
            return string.Join(" ", playerHandAttributes);
        }

        /// <summary>
        /// Produces two lines. The first holds the game name, wallet short name and stakes, and the
        /// second holds the table attributes; the second stays empty when GetTableAttributes found
        /// none.
        /// </summary>
        private static string FormatGame(GameInfo gameInfo)
        {
            var sbGameFull = new System.Text.StringBuilder();
            sbGameFull.AppendLine($"{gameInfo.GameName}, {gameInfo.WalletShortName}, {gameInfo.Stakes}");
            sbGameFull.Append(string.Join(" ", gameInfo.Attributes));
            return sbGameFull.ToString();
        }

        /// <summary>
        /// Red at 90 or above: 90 and 95.5 turn red, while 89.99 returns null and keeps the default
        /// color.
        /// </summary>
        private static Color? FormatEquityColor(decimal equity)
        {
            if (equity >= 90)
            {
                return Color.Red;
            }
            return null;
        }

        /// <summary>
        /// This test runs the other way, so low values are red: 5 and 0 turn red and 5.01 does not.
        /// </summary>
        private static Color? FormatNeedToCallPercentColor(decimal equity)
        {
            if (equity <= 5)
            {
                return Color.Red;
            }
            return null;
        }

        /// <summary>
        /// Red from 75 upward: 75 turns red and 74.9 does not.
        /// </summary>
        private static Color? FormatStackLostPercentColor(decimal equity)
        {
            if (equity >= 75)
            {
                return Color.Red;
            }
            return null;
        }

        /// <summary>
        /// Appends a colored New tag when the link marks a new player. AsHtml in Configure makes
        /// the grid render the tag rather than show it as text.
        /// </summary>
        private static string FormatHeroNickname(NewSuspiciousGamerExplorerLink heroNicknameLink)
        {
            var value = heroNicknameLink.Value.ToString();
            if (heroNicknameLink.IsNew)
            {
                value += $"<color={"#EEC472"}>{" New"}</color>";
            }
            return value;
        }
    }
}
