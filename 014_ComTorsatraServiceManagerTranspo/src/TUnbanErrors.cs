/*
 *		TUnbanErrors.cs, .swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Unban Error Types' data data between service and clients.
	/// </summary>
	public class TUnbanErrors : TBaseTransportObject
	{
		/// <summary>
		/// Results of an unban request. The values are fixed by the database table.
		/// </summary>
		public int ALREADY_UNBANNED;
		public int UNBANNED;
		public int UNBANNED_ANOTHER_BAN;
	}
}
