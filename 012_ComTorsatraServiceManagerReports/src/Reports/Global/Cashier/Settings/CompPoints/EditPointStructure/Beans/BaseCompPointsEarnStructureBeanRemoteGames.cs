/*
 * Base for earn structures whose filter is a set of remote games. A new structure takes the
 * bet-sum structure type from the server's session constants, while a loaded one takes its type
 * from the transport. GetRemoteGameNames builds the display names that derived classes can store
 * in the games field, and Verify adds an empty-games error to the base name check.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans
{
	internal abstract class BaseCompPointsEarnStructureBeanRemoteGames : CompPointsEarnStructureBean
	{
		protected IDictionary<BLBaseGUID, string> games;

		protected BaseCompPointsEarnStructureBeanRemoteGames(IServer server) : base(SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.BetSum)
		{
		}

		protected BaseCompPointsEarnStructureBeanRemoteGames(TCompPointsEarnStructure transport) : base(transport)
		{
		}

		protected static IDictionary<BLBaseGUID, string> GetRemoteGameNames(IServer server, IDictionary<BLBaseGUID, BLRemoteGame> games)
		{
			IDictionary<BLBaseGUID, string> result = new Dictionary<BLBaseGUID, string>();
			BLSessionData sessionData = SessionDataCache.Instance[server];
			foreach (var pair in games)
			{
				BLRemoteGame game = pair.Value;
				// Example: a game named Slots on a wallet whose currency code is EUR gets the
				// display name "Slots (EUR)".
				string gameName = game.Name + " (" + sessionData.GetWalletCurrencyCode(game.Wallet) + ")";
				result.Add(pair.Key, gameName);
			}
			return result;
		}

		public override ICollection<string> Verify()
		{
			ICollection<string> result = base.Verify();
			if (this.GameIds == null || !this.GameIds.Any())
			{
				result.Add(string.Format(FILTER_ERROR_FORMAT, "Games", this.name));
			}
			return result;
		}

		public IDictionary<BLBaseGUID, string> Games
		{
			get { return games; }
		}

		public IReadOnlyList<BLBaseGUID> GameIds { get; set; }
	}
}
