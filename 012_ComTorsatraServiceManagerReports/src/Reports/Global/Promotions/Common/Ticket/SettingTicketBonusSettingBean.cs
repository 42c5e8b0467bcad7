using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
	/// <summary>
	/// Bean for ticket bonus settings with a tournament setting lookup
	/// </summary>
	internal class SettingTicketBonusSettingBean : TicketBonusSettingBean
	{
		/// <summary>
		/// Gets or Sets Find Tournament service
		/// </summary>
		public IFindSingleObjectService<FoundTournamentSettingRow> FindTournamentService
		{
			// Lookup over tournament setting rows. It is unlike the specific bean, whose lookup
			// returns tournament rows.
			get; set;
		}
	}
}
