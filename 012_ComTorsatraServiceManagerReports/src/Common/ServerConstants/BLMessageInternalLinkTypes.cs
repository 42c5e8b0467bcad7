/*
 * Maps five message internal link kinds from the transport layer to get-only BLBaseGUID properties
 * built with 0 as their first argument: game, table settings, tournament, tournament settings and
 * web. Only the constructor can set them.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLMessageInternalLinkTypes
	{
		public BLMessageInternalLinkTypes( TransportLayer.TMessageInternalLinkTypes transport )
		{
			GameLink = new BLBaseGUID( 0, transport.GAME_LINK );
			TableSettingsLink = new BLBaseGUID( 0, transport.TABLE_SETTINGS_LINK );
			TournamentLink = new BLBaseGUID( 0, transport.TOURNAMENT_LINK );
			TournamentSettingsLink = new BLBaseGUID( 0, transport.TOURNAMENT_SETTINGS_LINK );
			WebLink = new BLBaseGUID( 0, transport.WEB_LINK );
		}

		public BLBaseGUID GameLink { get; }

		public BLBaseGUID TableSettingsLink { get; }

		public BLBaseGUID TournamentLink { get; }

		public BLBaseGUID TournamentSettingsLink { get; }

		public BLBaseGUID WebLink { get; }
	}
}
