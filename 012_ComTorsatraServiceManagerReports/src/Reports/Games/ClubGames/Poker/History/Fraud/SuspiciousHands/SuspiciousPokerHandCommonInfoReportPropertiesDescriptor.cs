/*
 * Sets how BoardCards of SuspiciousPokerHandCommonInfoReport is shown: the value goes through
 * PokerCardsFormatter and is rendered as HTML.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class SuspiciousPokerHandCommonInfoReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<SuspiciousPokerHandCommonInfoReport>
	{
		public override void Configure()
		{
			WithProperty( suspiciousPokerHandCommonInfoReport => suspiciousPokerHandCommonInfoReport.BoardCards ).
				HasValueFormatter( new PokerCardsFormatter() ).AsHtml();
		}
	}
}
