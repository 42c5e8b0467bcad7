/*
 * Controls how the clan game templates report displays its columns. Configure registers formatters
 * by property. Rows with a disabled status are grayed out. Stakes show as a first-to-last range
 * with a count, plus a full list as a memo description. Buy-in shows as a big-blind range, and
 * limits as a comma-separated list. The private static helpers build these strings, and both
 * stakes formatters share FormatStakesList.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class ClanGameTemplatesReportPropertiesDescriptor
		: ReportObjectPropertiesDescriptor<ClanGameTemplatesReport>
	{
		public override void Configure()
		{
			WithProperty(clanGameTemplatesReport => clanGameTemplatesReport.StatusName)
				.HasColorFormatter(FormatStatusColor);

			WithProperty(clanGameTemplatesReport => clanGameTemplatesReport.Stakes)
				.HasValueFormatter(FormatStakes);
			// A second registration of Stakes attaches the full list as a memo description,
			// alongside the short range text set just above.
			WithProperty(clanGameTemplatesReport => clanGameTemplatesReport.Stakes)
				.HasValueDescriptionFormatter(FormatStakesDescription)
				.AsMemo();

			WithProperty(clanGameTemplatesReport => clanGameTemplatesReport.BuyIn)
				.HasValueFormatter(FormatBuyIn);

			WithProperty(clanGameTemplatesReport => clanGameTemplatesReport.Limits)
				.HasValueFormatter(FormatLimits);
		}

		private static Color? FormatStatusColor(ClanGameTemplatesReport context)
		{
			// Only Disabled maps to gray; any other status returns null.
			return context.Status == GameTemplateStatus.Disabled ? UserColors.GrayColor : (Color?)null;
		}

		private static string FormatStakes(IReadOnlyList<PokerStakes> stakes)
		{
			IReadOnlyList<string> formattedStakes = FormatStakesList(stakes);
			// First and Last throw InvalidOperationException when stakes is empty. With stakes
			// 0.5/1, 1/2 and 2/4 the result is "0.5/1 – 2/4 (3)".
			string firstStakes = formattedStakes.First();
			string lastStakes = formattedStakes.Last();
			return $"{firstStakes} – {lastStakes} ({formattedStakes.Count})";
		}

		private static string FormatStakesDescription(IReadOnlyList<PokerStakes> stakes)
		{
			IReadOnlyList<string> formattedStakes = FormatStakesList(stakes);
			return string.Join("\r\n", formattedStakes);
		}

		private static IReadOnlyList<string> FormatStakesList(IReadOnlyList<PokerStakes> stakes)
		{
			return stakes
				.Select(stake => $"{stake.LowStake:0.####}/{stake.HighStake:0.####}")
				.ToList();
		}

		private static string FormatBuyIn(BuyIn buyIn)
		{
			// For example, MinBb 40 and MaxBb 100 give "40-100 BB".
			return $"{buyIn.MinBb}-{buyIn.MaxBb} BB";
		}

		private static string FormatLimits(IReadOnlyList<string> limits)
		{
			return string.Join(", ", limits);
		}
	}
}
