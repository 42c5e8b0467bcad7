/*
 * Tournament table row that derives from the sit'n'go row and relabels it. It adds TournamentName,
 * which also returns Caption, and replaces the caption and column order so TournamentName leads in
 * place of SitNGoName.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
	[ClassVersion("1.2")]
	internal class BLPokerTournamentTable : BLPokerSitNGoTable
	{
		protected BLPokerTournamentTable()
		{
		}

		protected BLPokerTournamentTable(TPokerTournamentTable transport, IServer server) : base(transport, server)
		{

		}

		public override string GetCaption()
		{
			return "Tournament Tables";
		}

		[CommonCategory]
		[DisplayText("Tournament")]
		public string TournamentName => this.Caption;

		public override string[] GetOrderProperties()
		{
			return new string[] { "TournamentName", "TableName", "Hands", "StartDate", "FinishDate" };
		}
	}
}
