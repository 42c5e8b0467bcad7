/*
 * Wraps the two games-list coloring choices from the transport layer, entire row and name column
 * only, in BLBaseGUID values with 0 as the first argument. They are exposed through properties
 * over readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	public class BLGamesListsColoringType
	{
		private readonly BLBaseGUID colorEntireRow;
		private readonly BLBaseGUID colorNameColumnOnly;

		public BLGamesListsColoringType( TransportLayer.TGamesListsColoringType types )
		{
			colorEntireRow = new BLBaseGUID( 0, types.colorEntireRow );
			colorNameColumnOnly = new BLBaseGUID( 0, types.colorNameColumnOnly );
		}

		public BLBaseGUID ColorEntireRow => colorEntireRow;

		public BLBaseGUID ColorNameColumnOnly => colorNameColumnOnly;
	}
}
