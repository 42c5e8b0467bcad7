/*
 * Sets how suspicious-session rows are drawn in the grid: alternate rows are banded, Graph is
 * drawn as a sparkline, table attribute names are joined with single spaces, and LossPercent and
 * WonPercent turn red at 75 or more.
 */
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions
{
	internal class SuspiciousPokerGameSessionReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<SuspiciousPokerGameSessionReport>
	{
		public override void Configure()
		{
			HasHighlightEvenBand();

			WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.Graph)
				.AsSparkline();

			WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.TableAttributes)
				.HasValueFormatter<string>(FormatTableAttributes);

			WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.LossPercent)
				.HasColorFormatter(FormatPercentColor);

			WithProperty(suspiciousPokerGameSessionReport => suspiciousPokerGameSessionReport.WonPercent)
				.HasColorFormatter(FormatPercentColor);
		}

		private static string FormatTableAttributes(IReadOnlyList<string> tableAttributes)
		{
			// For example, ["6max", "Fast"] is shown as "6max Fast"; an empty list gives an empty
			// string.
			return string.Join(" ", tableAttributes);
		}

		/// <summary>
		/// Example: 75 and 80.5 return red, while 74.99 returns null so the cell keeps its normal
		/// colour.
		/// </summary>
		private static Color? FormatPercentColor(decimal value)
		{
			if (value >= 75) return UserColors.RedColor;
			return null;
		}
	}
}
