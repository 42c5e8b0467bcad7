/*
 *		TPrepaidCardStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Prepaid Card Statuses' data data between service and clients.
	/// </summary>
	public class TPrepaidCardStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Every field except utilized_current mirrors a database row. Its value has to stay
		/// distinct from the stored codes so it is never mistaken for one.
		/// </summary>
		public int active;
		public int canceled;
		public int expired;
		public int inactive;
		public int utilized;
		public int utilized_current; // not exists in database, it is a utiliized current client should get the status, so that status is derived from utilized one in order client get this utilized one again.
	}
}
