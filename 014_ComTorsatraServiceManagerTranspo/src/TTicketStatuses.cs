/*
 *		TTicketStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Ticket Statuses' data between service and clients.
	/// </summary>
	public class TTicketStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Ticket lifecycle codes. Each must match its database row; unassigned fields read as 0.
		/// </summary>
		public int ACTIVE;
		public int DELETED;
		public int EXCHANGED;
		public int EXPIRED;
		public int INACTIVE;
		public int UTILIZED;
	}
}
