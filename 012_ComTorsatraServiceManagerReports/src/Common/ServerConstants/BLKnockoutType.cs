/*
 * Holds the three knockout type values from the transport layer, none, single and multiple. Each
 * is wrapped in a BLBaseGUID with 0 as the first argument and exposed read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLKnockoutType
	{
		private readonly BLBaseGUID none;
		private readonly BLBaseGUID single;
		private readonly BLBaseGUID multiple;

		public BLKnockoutType( TransportLayer.TKnockoutType knockoutType )
		{
			none = new BLBaseGUID( 0, knockoutType.none );
			single = new BLBaseGUID( 0, knockoutType.single );
			multiple = new BLBaseGUID( 0, knockoutType.multiple );
		}

		public BLBaseGUID None => none;

		public BLBaseGUID Single => single;

		public BLBaseGUID Multiple => multiple;
	}
}
