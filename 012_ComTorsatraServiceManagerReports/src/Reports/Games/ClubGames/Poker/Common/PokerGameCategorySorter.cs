/*
 * Sorter that ranks poker filter categories by their position in a fixed list of eight: hold'em
 * first, then Chinese, draw, stud, Turkish, Indian, mixed and other. GetGameCategories is public
 * so other code can reuse the same order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	class PokerGameCategorySorter : SorterByCollection<BLBaseGUID>
	{
		public PokerGameCategorySorter(BLGameFilterCategories gameFilterCategories) : base(GetGameCategories(gameFilterCategories))
		{
		}

		public static BLBaseGUID[] GetGameCategories(BLGameFilterCategories gameFilterCategories)
		{
			return new[]
			{
				gameFilterCategories.PokerHoldem,
				gameFilterCategories.ChinesePoker,
				gameFilterCategories.PokerDraw,
				gameFilterCategories.PokerStud,
				gameFilterCategories.PokerTurkish,
				gameFilterCategories.PokerIndian,
				gameFilterCategories.MixedPoker,
				gameFilterCategories.PokerOther
			};
		}
	}
}
