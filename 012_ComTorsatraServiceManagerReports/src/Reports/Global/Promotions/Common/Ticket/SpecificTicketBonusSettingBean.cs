using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
	/// <summary>
	/// SpecificTicketBonusSettingBean
	/// </summary>
	internal class SpecificTicketBonusSettingBean : TicketBonusSettingBean
	{
		/// <summary>
		/// Gets or Sets Find Tournament service
		/// </summary>
		public IFindSingleObjectService<FoundTournamentRow> FindTournamentService
		{
			// Lookup returning single tournament rows. It is unlike the setting bean, which
			// searches tournament setting rows.
			get; set;
		}
	}
}
