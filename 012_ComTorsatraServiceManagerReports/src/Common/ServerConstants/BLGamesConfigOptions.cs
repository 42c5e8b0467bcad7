/*
 * Maps ten game configuration option values from the transport layer to get-only BLBaseGUID
 * properties, each built with 0 as its first argument and the transport value as its second. The
 * constructor is the only place they are assigned, so they cannot be reassigned later.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLGamesConfigOptions
	{
		public BLGamesConfigOptions( TransportLayer.TGamesConfigOptions transport )
		{
			RoomLobby = new BLBaseGUID( 0, transport.ROOM_LOBBY );
			MachineLobby = new BLBaseGUID( 0, transport.MACHINE_LOBBY );
			WeightFree = new BLBaseGUID( 0, transport.WEIGHT_FREE );
			GoldJackpot = new BLBaseGUID( 0, transport.GOLDJACKPOT );
			FugaSettings = new BLBaseGUID( 0, transport.FUGA_SETTINGS );
			SphLimited = new BLBaseGUID( 0, transport.SPH_LIMITED );
			AnteRequired = new BLBaseGUID( 0, transport.ANTE_REQUIRED );
			ClanGame = new BLBaseGUID( 0, transport.CLAN_GAME );
			// SphNewMath and SphNewMath2 read separate transport fields and are kept as two
			// properties.
			SphNewMath = new BLBaseGUID( 0, transport.SPH_NEW_MATH );
			SphNewMath2 = new BLBaseGUID( 0, transport.SPH_NEW_MATH_2 );
		}

		public BLBaseGUID RoomLobby { get; }

		public BLBaseGUID MachineLobby { get; }

		public BLBaseGUID WeightFree { get; }

		public BLBaseGUID GoldJackpot { get; }

		public BLBaseGUID FugaSettings { get; }

		public BLBaseGUID SphLimited { get; }

		public BLBaseGUID AnteRequired { get; }

		public BLBaseGUID SphNewMath { get; }

		public BLBaseGUID SphNewMath2 { get; }

		public BLBaseGUID ClanGame { get; }
	}
}
