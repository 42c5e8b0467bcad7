/*
 * Maps eight jackpot type values from the transport layer to get-only BLBaseGUID properties. Each
 * is built with 0 as its first argument and the transport value as its second, and the constructor
 * is the only place they are set.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLJackpotType
	{
		public BLJackpotType( TransportLayer.TJackpotType jackpotType )
		{
			BadBeatJackpot = new BLBaseGUID( 0, jackpotType.BAD_BEAT_JACKPOT );
			CasinoJackpot = new BLBaseGUID( 0, jackpotType.CASINO_JACKPOT );
			ContestJackpot = new BLBaseGUID( 0, jackpotType.CONTEST_JACKPOT );
			// ContestJackpot and ContestJackpotV2 are read from separate transport fields and kept
			// as two properties.
			ContestJackpotV2 = new BLBaseGUID( 0, jackpotType.CONTEST_JACKPOT_V2 );
			GoldJackpot = new BLBaseGUID( 0, jackpotType.GOLD_JACKPOT );
			TournamentJackpot = new BLBaseGUID( 0, jackpotType.TOURNAMENT_JACKPOT );
			WindfallJackpot = new BLBaseGUID( 0, jackpotType.WINDFALL_JACKPOT );
			BountyJackpot = new BLBaseGUID( 0, jackpotType.BOUNTY_JACKPOT );
		}

		public BLBaseGUID BadBeatJackpot { get; }

		public BLBaseGUID CasinoJackpot { get; }

		public BLBaseGUID ContestJackpot { get; }

		public BLBaseGUID ContestJackpotV2 { get; }

		public BLBaseGUID GoldJackpot { get; }

		public BLBaseGUID TournamentJackpot { get; }

		public BLBaseGUID WindfallJackpot { get; }

		public BLBaseGUID BountyJackpot { get; }
	}
}
