/*
 * Wraps the four late registration type values from the transport layer, first break, first
 * elimination, level and none, in BLBaseGUID instances with 0 as the first argument. The
 * constructor copies the transport's snake_case fields into readonly fields, and the properties
 * return those fields unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLLateRegistrationType
	{
		private readonly BLBaseGUID firstBreak;

		private readonly BLBaseGUID firstElimination;

		private readonly BLBaseGUID level;

		private readonly BLBaseGUID none;

		public BLLateRegistrationType( TransportLayer.TLateRegistrationType lateRegistrationType )
		{
			firstBreak = new BLBaseGUID( 0, lateRegistrationType.first_break );
			firstElimination = new BLBaseGUID( 0, lateRegistrationType.first_elimination );
			level = new BLBaseGUID( 0, lateRegistrationType.level );
			none = new BLBaseGUID( 0, lateRegistrationType.none );
		}

		public BLBaseGUID FirstBreak => firstBreak;

		public BLBaseGUID FirstElimination => firstElimination;

		public BLBaseGUID Level => level;

		public BLBaseGUID None => none;
	}
}
