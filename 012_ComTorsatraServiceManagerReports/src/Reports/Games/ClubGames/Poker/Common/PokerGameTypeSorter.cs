/*
 * Sorter that ranks club game types by their position in a fixed list of 25 poker types read from
 * the server's club game type constants; changing the order here changes report ordering wherever
 * this sorter is used.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
	public class PokerGameTypeSorter : SorterByCollection<BLBaseGUID>
	{
		public PokerGameTypeSorter(BLClubGameTypes gameTypes) : base(GetGameTypes(gameTypes))
		{
		}

		private static BLBaseGUID[] GetGameTypes(BLClubGameTypes clubGameTypes)
		{
			// Texas Hold'em and the Omaha sizes come first, each Omaha size followed by its
			// high-low form. Then come the remaining hold'em forms, Poker32Card through
			// TripleDraw2To7, the stud forms, and the rest.
			return new[]
			{
				clubGameTypes.TexasHoldem,
				clubGameTypes.Omaha,
				clubGameTypes.OmahaHighLow,
				clubGameTypes.Omaha5Card,
				clubGameTypes.Omaha5CardHighLow,
				clubGameTypes.Omaha6Card,
				clubGameTypes.Omaha6CardHighLow,
				clubGameTypes.Omaha7Card,
				clubGameTypes.Omaha7CardHighLow,
				clubGameTypes.ReverseHoldem,
				clubGameTypes.Texas6Plus,
				clubGameTypes.Omaha6Plus,
				clubGameTypes.Poker3X4,
				clubGameTypes.Poker32Card,
				clubGameTypes.Draw5Card,
				clubGameTypes.Badugi,
				clubGameTypes.Mastoura,
				clubGameTypes.TripleDraw2To7,
				clubGameTypes.Stud7Card,
				clubGameTypes.Stud7CardHighLow,
				clubGameTypes.Americana,
				clubGameTypes.Razz,
				clubGameTypes.Mixed,
				clubGameTypes.HoldemBlackjack,
				clubGameTypes.Seka
			};
		}
	}
}
