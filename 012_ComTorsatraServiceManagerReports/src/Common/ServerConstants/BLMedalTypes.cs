/*
 * Wraps the icon, medal and private medal type values from the transport layer in BLBaseGUID
 * instances with 0 as the first argument. The readonly fields are declared after the constructor
 * but assigned by it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLMedalTypes
	{
		public BLMedalTypes( TransportLayer.TMedalTypes medalTypes )
		{
			icon = new BLBaseGUID( 0, medalTypes.icon );
			medal = new BLBaseGUID( 0, medalTypes.medal );
			privateMedal = new BLBaseGUID( 0, medalTypes.privateMedal );
		}

		private readonly BLBaseGUID icon;
		private readonly BLBaseGUID medal;
		private readonly BLBaseGUID privateMedal;

		public BLBaseGUID Icon => icon;

		public BLBaseGUID Medal => medal;

		public BLBaseGUID PrivateMedal => privateMedal;
	}
}
