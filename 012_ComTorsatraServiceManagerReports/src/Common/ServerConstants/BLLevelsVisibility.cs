/*
 * Holds the three levels-visibility options from the transport layer, always hide, always show and
 * player's choice. They are stored as BLBaseGUID values with 0 as the first argument, in readonly
 * fields that only the constructor sets.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLLevelsVisibility
	{
		private readonly BLBaseGUID alwaysHide;
		private readonly BLBaseGUID alwaysShow;
		private readonly BLBaseGUID playersChoice;

		public BLLevelsVisibility( TransportLayer.TLevelsVisibility transport )
		{
			alwaysHide = new BLBaseGUID( 0, transport.alwaysHide );
			alwaysShow = new BLBaseGUID( 0, transport.alwaysShow );
			playersChoice = new BLBaseGUID( 0, transport.playersChoice );
		}

		public BLBaseGUID AlwaysHide => alwaysHide;

		public BLBaseGUID AlwaysShow => alwaysShow;

		public BLBaseGUID PlayersChoice => playersChoice;
	}
}
