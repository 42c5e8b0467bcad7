/*
 *		TPayoutStructureTypes.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'payouts structure types' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TPayoutStructureTypes : TBaseTransportObject
	{
		/// <summary>
		/// Each field holds the code of one payout structure and is passed to stored functions, so
		/// its value must equal the one the database expects. Fields stay 0 until assigned.
		/// </summary>
		public int CASH_BY_PLACE; 
		public int CASH_PROPORTIONAL_TO_CHIPS;
		public int TICKETS_BY_PRIZE_POOL;
		public int TICKETS_FOR_SURVIVING;
		public int WINDFALL;	
	}
}
