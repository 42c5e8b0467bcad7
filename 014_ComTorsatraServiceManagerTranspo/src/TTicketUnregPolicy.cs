/*
 *		TTicketUnregPolicy.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "ticket unreg policy" data between service and clients.
	/// </summary>
	public class TTicketUnregPolicy : TBaseTransportObject
	{
		/// <summary>
		/// What happens to the buy-in when a player unregisters. Each code must match the database.
		/// </summary>
		public int DENIED;
		public int RETURN_TICKET;
		public int RETURN_TM;
	}
}
