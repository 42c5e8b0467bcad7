/*
 *		TPayoutTicketTypes.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'payout ticket types' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TPayoutTicketTypes : TBaseTransportObject
	{
		/// <summary>
		/// Field names become the serialized member names, so renaming one breaks clients reading
		/// the old name. Values must match the database.
		/// </summary>
		public int down;
		public int self;
		public int up;	
	}
}
