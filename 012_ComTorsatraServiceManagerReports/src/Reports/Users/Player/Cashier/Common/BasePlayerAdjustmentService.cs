/*
 * Base service that loads balances and wallets for adjustments to a fixed set of players. The
 * constructor turns the player list into a GUID-to-account map for the base class and creates a
 * cashier repository on the same server. Later calls load through that repository. Which balance
 * figure is reported is left to subclasses through GetBalance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common
{
	internal abstract class BasePlayerAdjustmentService : BaseUserAdjustmentService
	{
		protected readonly PlayerCashierRepository playerCashierRepository;

		protected BasePlayerAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server) : base(GetPlayers(players), server)
		{
			playerCashierRepository = new PlayerCashierRepository(server);
		}

		private static IDictionary<BLBaseGUID, string> GetPlayers(IReadOnlyList<BLPlayer> players)
		{
			// Keys are the player GUIDs and values the accounts; ToDictionary throws
			// ArgumentException if two players share a GUID.
			return players.ToDictionary(pair => (BLBaseGUID)pair.Guid, pair => pair.Account);
		}

		/// <summary>
		/// Subclasses pick which figure of a loaded player balance this service reports.
		/// </summary>
		protected abstract Money GetBalance(BLPlayerBalance playerBalance);

		public override async Task<CallResult<Money?>> LoadUserBalanceWallets(BLBaseGUID walletId)
		{
			// Loads the balance for the given wallet across every user ID known to the base
			// service.
			var result = await playerCashierRepository.LoadUserBalance(walletId, GetUserIds());
			Money? balance = null;

			if (result.IsLoaded)
			{
				// Only the first returned balance is used.
				var playerBalance = result.Objects.Cast<BLPlayerBalance>().First();
				balance = GetBalance(playerBalance);
			}

			// When loading fails, the result carries IsLoaded false and a null balance.
			return new CallResult<Money?>(result.IsLoaded, balance);
		}

		/// <summary>
		/// Only the wallets the repository reports as visible general wallets for this player are
		/// returned.
		/// </summary>
		protected override Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId)
		{
			return playerCashierRepository.GetPlayerVisibleGeneralWallets(userId);
		}
	}
}
