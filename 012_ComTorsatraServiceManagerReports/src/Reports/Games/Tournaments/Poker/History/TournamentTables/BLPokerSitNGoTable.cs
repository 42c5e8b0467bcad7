/*
 * Report row for a sit'n'go tournament table, built from a poker tournament table transport and
 * its server. It shows the inherited Caption under a Sit'n'go column and lists the report's column
 * order with that column first.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
	[ClassVersion("1.2")]
	internal class BLPokerSitNGoTable : BLBasePokerTournamentTable
	{
		protected BLPokerSitNGoTable()
		{
		}

		protected BLPokerSitNGoTable(TPokerTournamentTable transport, IServer server) : base(transport, server)
		{

		}

		[CommonCategory]
		[DisplayText("Sit'n'go")]
		public string SitNGoName => this.Caption;

		public override string GetCaption()
		{
			return "Sit'n'go Tables";
		}

		/// <summary>
		/// Entries are property names, so renaming a property requires the matching string here to
		/// change too.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] { "SitNGoName", "TableName", "Hands", "StartDate", "FinishDate" };
		}
	}
}
