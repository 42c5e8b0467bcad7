/*
 * Exposes four integration type values from the transport layer, balance, cg_slave3, gaming and
 * generic, as get-only BLBaseGUID properties built with 0 as their first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLIntegrationTypes
	{
		public BLIntegrationTypes( TransportLayer.TIntegrationTypes integrationTypes )
		{
			Balance = new BLBaseGUID( 0, integrationTypes.balance );
			CgSlave3 = new BLBaseGUID( 0, integrationTypes.cg_slave3 );
			Gaming = new BLBaseGUID( 0, integrationTypes.gaming );
			Generic = new BLBaseGUID( 0, integrationTypes.generic );
		}

		public BLBaseGUID Balance { get; }

		public BLBaseGUID CgSlave3 { get; }

		public BLBaseGUID Gaming { get; }

		public BLBaseGUID Generic { get; }
	}
}
