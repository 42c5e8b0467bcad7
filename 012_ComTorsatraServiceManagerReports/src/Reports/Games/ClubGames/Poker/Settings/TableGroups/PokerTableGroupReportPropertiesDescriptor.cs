/*
 * Sets how PokerBoostPoolsReport shows its Active and BbjWinStats columns. Active becomes Enabled
 * or Disabled text, grayed when disabled. BBJ win stats show one line per entry, and each entry
 * has an HTML tooltip block.
 */
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class PokerTableGroupReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PokerBoostPoolsReport>
    {
        public override void Configure()
        {
            WithProperty(pokerTableGroupReport => pokerTableGroupReport.Active)
                .HasValueFormatter(FormatActiveValue)
                .HasColorFormatter(FormatActiveColor);

                WithProperty(report => report.BbjWinStats)
                    .HasValueFormatter(FormatBbjWinValueList)
                    .HasValueDescriptionFormatter(FormatBbjWinTooltipList)
                    .AsValueDescriptionHtml();
        }

        private static string FormatActiveValue(bool active)
        {
            return active ? "Enabled" : "Disabled";
        }

        private static Color? FormatActiveColor(bool active)
        {
            // A null return means the column keeps its default color, so only disabled rows are
            // recolored.
            return !active ? UserColors.GrayColor : (Color?) null;
        }

        private static string FormatBbjWinValueList(SummableValues<BbjWinStats> list, PokerBoostPoolsReport context)
        {
            // Each entry becomes amount and hands. For example, two entries with amounts 100 and
            // 50 and hands 3 and 1 give "100 (3)" and "50 (1)" on separate lines, formatted with
            // the server's format provider.
            return string.Join("\r\n", list.Objects.Select(value => FormatBbjWinValue(value, context)));
        }

        private static string FormatBbjWinValue(BbjWinStats value, Base.BLReportBase context)
        {
            return string.Format(context.ServerFormatProvider, "{0} ({1})", value.Amount, value.Hands);
        }

        private static string FormatBbjWinTooltipList(SummableValues<BbjWinStats> list, PokerBoostPoolsReport context)
        {
            // Separates each entry's tooltip block from the next with a blank line.
            return string.Join("\r\n\r\n", list.Objects.Select(value => FormatBbjWinTooltip(value, context)));
        }

        private static string FormatBbjWinTooltip(BbjWinStats value, PokerBoostPoolsReport context)
        {
            var tooltipParts = new System.Collections.Generic.List<string>();

            // Matches the entry to the report's current jackpot by id. The match marks the name
            // and forces the hands line to appear.
            var isJp = value.Id.Equals(context.JakcpotId);
            var nameText = isJp ? $"{value.Name} (current JP)" : value.Name;

            tooltipParts.Add($"<b>{nameText}</b>");

            var formatter = context.ServerFormatProvider;

            // For the current jackpot the hands line appears even when its amount is zero. For
            // other entries it appears only when the amount is positive.
            if (isJp || value.HandsAmount > Money.ZERO)
            {
                tooltipParts.Add(
                    $"  {value.HandsAmount.ToString(formatter)} paid to all participants {value.Hands} BBJ hands");
            }

            // Added only for positive amounts, so a zero other-tables payout adds no line.
            if (value.OtherAmount > Money.ZERO)
            {
                tooltipParts.Add(
                    $"  {value.OtherAmount.ToString(formatter)} paid to all players playing " +
                    $"at other tables of this setting when BBJ hand happened");
            }

            return string.Join("\r\n", tooltipParts);
        }
    }
}
