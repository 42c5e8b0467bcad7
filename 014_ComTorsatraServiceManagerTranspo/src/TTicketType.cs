/*
 *		TTicketType.swf, .cs
 *		
 *		DATABASE TABLE TYPE.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Ticket type' data between service and clients.
	/// </summary>
	public class TTicketType : TBaseTransportObject
	{
		/// <summary>
		/// A ticket targets either a setting or a tournament. Both codes come from the database.
		/// </summary>
		public int TICKET_TO_SETTING;
		public int TICKET_TO_TOURNAMENT;
	}
}
