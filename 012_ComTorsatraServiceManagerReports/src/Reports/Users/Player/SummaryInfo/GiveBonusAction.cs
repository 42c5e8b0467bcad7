/*
 * Opens a give-bonus window for players picked in a summary view. The instance Execute maps
 * selected summary rows to their BLPlayer objects and forwards to the public static Execute, which
 * other code can call with its own player list. That method builds four services for the server,
 * with the promo service limited to the bonus setting types listed in GetAvailablePromoBonusTypes,
 * and hands them to the view model behind the window.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GiveBonus;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	internal class GiveBonusAction : MultiSelectionReportAction
	{
		public override string GetCaption() => "Give a bonus";

		protected override string Permission => "Give player a bonus (Server Explorer)";

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// The action is offered only when every selected player is enabled; All is true for an
			// empty selection, and Cast throws on a non-summary item.
			return selectedObjects.Cast<BLPlayerSummaryInfo>().All(UserHelper.IsPlayerEnabled);
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			Execute(selectedObjects.Cast<BLPlayerSummaryInfo>().Select(playerInfo => playerInfo.Player).ToList(), server);
		}

		public static void Execute(IEnumerable<BLPlayer> players, IServer server)
		{
			// Every call builds fresh service instances bound to the given server.
			var bonusService = new GiveBonusService(server);
			var promoCodeRepository = new PromoCodeRepository(server);
			var promoBonusService = new BonusService(server, GetAvailablePromoBonusTypes(server));
			var bonusSettingDataService = new BonusSettingDataService(server);

			// ToList takes a snapshot of the players, so the view model holds a fixed list even if
			// a lazy sequence was passed.
			var window = new GiveBonusWindow(new GiveBonusViewModel(players.ToList(), bonusService, promoCodeRepository, promoBonusService, bonusSettingDataService));
			window.Show();
		}

		/// <summary>
		/// Reads the per-server cached constants and returns eight bonus setting type ids, in the
		/// order written, that the promo bonus service is allowed to offer.
		/// </summary>
		private static IReadOnlyList<BLBaseGUID> GetAvailablePromoBonusTypes(IServer server)
		{
			var bonusPromotionTypes = SessionDataCache.Instance[server].Constants.BonusSettingTypes;

			return new List<BLBaseGUID>
			{
				bonusPromotionTypes.FlatAmount,
				bonusPromotionTypes.TicketToSettings,
				bonusPromotionTypes.TicketToTournament,
				bonusPromotionTypes.UpgradeCpLevel,
				bonusPromotionTypes.OfflinePrize,
				bonusPromotionTypes.IncludeToGroup,
				bonusPromotionTypes.ExcludeFromGroup,
				bonusPromotionTypes.RandomPrize,
			};
		}
	}
}
