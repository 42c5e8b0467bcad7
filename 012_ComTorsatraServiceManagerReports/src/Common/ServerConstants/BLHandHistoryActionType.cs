/*
 * Exposes two hand history action type values from the transport layer, ALL_IN_DP and
 * UNCALLED_BET, as get-only BLBaseGUID properties built with 0 as their first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLHandHistoryActionType
	{
		public BLHandHistoryActionType( TransportLayer.THandHistoryActionType transport )
		{
			AllInDP = new BLBaseGUID( 0, transport.ALL_IN_DP );
			UncalledBet = new BLBaseGUID( 0, transport.UNCALLED_BET );
		}

		public BLBaseGUID AllInDP { get; }

		public BLBaseGUID UncalledBet { get; }
	}
}
