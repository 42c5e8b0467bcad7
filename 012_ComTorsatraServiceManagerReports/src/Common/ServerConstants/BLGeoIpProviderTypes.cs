/*
 * Wraps the two GeoIP provider choices from the transport layer, geoLiteCity and none, in
 * BLBaseGUID values built with 0 as the first argument and set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLGeoIpProviderTypes
	{
		private readonly BLBaseGUID geoLiteCity;
		private readonly BLBaseGUID none;

		public BLGeoIpProviderTypes( TransportLayer.TGeoIpProviderTypes providerTypes )
		{
			geoLiteCity = new BLBaseGUID( 0, providerTypes.geoLiteCity );
			none = new BLBaseGUID( 0, providerTypes.none );
		}

		public BLBaseGUID GeoLiteCity => geoLiteCity;

		public BLBaseGUID None => none;
	}
}
