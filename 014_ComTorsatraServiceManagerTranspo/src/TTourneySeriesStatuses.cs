/*
 *		TTourneySeriesStatuses.swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Tourney Series Statuses' data between service and clients.
	/// </summary>
	public class TTourneySeriesStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Series states, including virgin for a series not yet opened. The values are fixed by the
		/// database.
		/// </summary>
		public int closed;
		public int deleted;
		public int disabled;
		public int opened;
		public int virgin;
	}
}
