/*
 *		TReferredStatusType.cs, .swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'p2p-referred account type' data between service and clients.
	/// </summary>
	public class TReferredStatusType : TBaseTransportObject
	{
		/// <summary>
		/// Status codes for referred accounts. They must match the database table.
		/// </summary>
		public int disabled;
		public int enabled;
		public int moved;
	}
}
