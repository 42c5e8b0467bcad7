namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Details record pairing an int count with a ticketStatus string.
	/// </summary>
	public class TTicketBonusDetailsRecord : TBaseTransportObject
	{
		public int      count;
		public string   ticketStatus;
	}
}
