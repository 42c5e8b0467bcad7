/*
 * Maps nine initiator kinds from the transport layer to get-only BLBaseGUID properties, each built
 * with 0 as its first argument and the transport value as its second.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLInitiatorTypes
	{
		public BLInitiatorTypes( TransportLayer.TInitiatorTypes promoInitiatorTypes )
		{
			Agent = new BLBaseGUID( 0, promoInitiatorTypes.AGENT );
			Player = new BLBaseGUID( 0, promoInitiatorTypes.PLAYER );
			Affiliate = new BLBaseGUID( 0, promoInitiatorTypes.AFFILIATE );
			Admin = new BLBaseGUID( 0, promoInitiatorTypes.ADMIN );
			Bot = new BLBaseGUID( 0, promoInitiatorTypes.BOT );
			RemoteSystem = new BLBaseGUID( 0, promoInitiatorTypes.REMOTE_SYSTEM );
			Clan = new BLBaseGUID( 0, promoInitiatorTypes.CLAN );
			ClanMember = new BLBaseGUID( 0, promoInitiatorTypes.CLAN_MEMBER );
			// Inside this class the simple name System resolves to this property, so code here
			// that needs the System namespace must write global::System.
			System = new BLBaseGUID( 0, promoInitiatorTypes.SYSTEM );
		}

		public BLBaseGUID Agent { get; }

		public BLBaseGUID Admin { get; }

		public BLBaseGUID Player { get; }

		public BLBaseGUID Affiliate { get; }

		public BLBaseGUID Bot { get; }

		public BLBaseGUID RemoteSystem { get; }

		public BLBaseGUID Clan { get; }

		public BLBaseGUID ClanMember { get; }

		public BLBaseGUID System { get; }
	}
}
