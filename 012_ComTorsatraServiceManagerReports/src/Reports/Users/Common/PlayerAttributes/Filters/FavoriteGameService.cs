/*
 * Supplies poker, Chinese poker and casino games from the base games service and can reduce them
 * to one game per caption.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	internal class FavoriteGameService : BaseGamesService
	{
		public FavoriteGameService(IServer server) : base(server)
		{
		}

		protected override GameMetaType[] GameMetaTypes
		{
			get
			{
				return new GameMetaType[]
				{
					GameMetaType.Poker,
					GameMetaType.ChinesePoker,
					GameMetaType.Casino
				};
			}
		}

		/// <summary>
		/// Keeps the first game of each caption and drops later games with the same caption; the
		/// groups keep the order in which each caption first appears.
		/// </summary>
		public IReadOnlyList<BLBaseGame> GetGamesGroupedByCaption()
		{
			return GetGames()
				.GroupBy(game => game.Caption)
				.Select(game => game.First()).ToList();
		}
	}
}
