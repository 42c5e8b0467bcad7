/*
 * Explorer controller for players. It builds each player root caption from the account, nickname,
 * full name or email, depending on the server. Before the tree is built, it rejects a player list
 * that is empty or made up entirely of failed players, and otherwise drops the failed ones.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
	public class BLPlayersController : BLEntityControllerBase
	{
		public BLPlayersController() : base("PlayerExplorer")
			=> linksManager = new BLPlayersControllerLinksManager(this);

		protected override string GetRootCaption(BLBase rootObject)
		{
			var playerSummaryInfo      = (BLPlayerSummaryInfo)rootObject;
			// Email-as-login mode needs an authorized server that has either one of the two
			// specific features.
			bool isDisplayEmailAsLogin = ((ServerConnect)rootObject.Server).IsAuthorized
			                             && FeatureManager.Instance.HasFeatures(
				                             FeaturesSet.Or(new[]
				                             {
					                             new Feature(FeatureKeys.ZALVIVEX_SPECIFIC),
					                             new Feature(FeatureKeys.BELBEREX_SPECIFIC)
				                             }),
				                             rootObject.Server,
				                             null);

			string account   = playerSummaryInfo.Account.ToString();
			string nickname  = playerSummaryInfo.NickName;
			string fullname  = playerSummaryInfo.FullName;
			string email     = playerSummaryInfo.Email.Email;

			// Without that mode the account leads the caption, for example account 42 with no full
			// name and nickname Bob gives "42 (Bob)".
			if (!isDisplayEmailAsLogin)
			{
				if (!string.IsNullOrEmpty(fullname))
					return $"{account} ({fullname})";
				return $"{account} ({nickname})";
			}

			// In email mode the nickname leads, followed by the full name if set, else the email
			// if set, else the nickname alone.
			if (!string.IsNullOrEmpty(fullname))
				return $"{nickname} ({fullname})";
			if (!string.IsNullOrEmpty(email))
				return $"{nickname} ({email})";
			return nickname;
		}

		protected override bool CheckContextObjects(BLViewListBase list)
		{
			if (!list.Any())
			{
				MessageHelper.ShowErrorMessage("Unknown Player ID.");
				return false;
			}

			// The list is built before any removal, so removing entries from the list below does
			// not disturb this query.
			IReadOnlyList<BLPlayerSummaryInfo> failedPlayers =
				list.Cast<BLPlayerSummaryInfo>()
				    .Where(playerSummaryInfo => playerSummaryInfo.Status == PlayerStatus.Failed)
				    .ToList();

			if (!failedPlayers.Any()) return true;

			// Example: 3 of 3 players failed gives an error message and false; 1 of 3 failed
			// removes that player and keeps 2.
			if (failedPlayers.Count == list.Count)
			{
				MessageHelper.ShowErrorMessage("Player is in 'Failed' state.\nNo details available.");
				return false;
			}

			foreach (BLPlayerSummaryInfo playerSummaryInfo in failedPlayers) // удаляем все игроки, которые failed
				list.Remove(playerSummaryInfo);

			// At least one player always remains here, because the case where every player failed
			// has already returned.
			return list.Any();
		}
	}
}
