/*
 *		TPlayerNotificationScheduleType.swf, .cs
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Player Notification Schedule Type' data data between service and clients.
	/// </summary>
	public class TPlayerNotificationScheduleType : TBaseTransportObject
	{
		/// <summary>
		/// The values are fixed by the database table and must not be changed. Only the three
		/// schedule modes shown exist.
		/// </summary>
		public int DAILY;
		public int IMMEDIATELY;
		public int ON_SPECIFIC_DATE;
	}
}
