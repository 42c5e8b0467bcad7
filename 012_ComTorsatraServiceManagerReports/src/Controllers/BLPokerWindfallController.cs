using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
	/// <summary>
	/// Controller is used for contexts with object type "BLPokerWindfalls"
	/// </summary>
	class BLPokerWindfallController : BLBaseTournamentController
	{
		/// <summary>
		/// The explorer ID and a links manager specific to this type are the only things added to
		/// the tournament controller.
		/// </summary>
		public BLPokerWindfallController() : base("PokerWindfallExplorer")
			=> linksManager = new BLPokerWindfallControllerLinksManager(this);
	}
}
