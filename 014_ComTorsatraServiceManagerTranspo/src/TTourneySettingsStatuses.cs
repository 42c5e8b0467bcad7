/*
 *		TTourneySettingsStatuses.cs
 *		
 *		DATABASE TABLE TYPE so change values only. 
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'tourney settings statuses' data between service and clients.
	/// </summary>
	public class TTourneySettingsStatuses : TBaseTransportObject
	{
		/// <summary>
		/// The same names as the series statuses but without deleted. They are separate codes that
		/// come from their own table.
		/// </summary>
		public int closed;
		public int disabled;
		public int opened;
		public int virgin;
	}
}
