/*
 *		TTransactionOperations.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "transaction operations" data between service and clients.
	/// </summary>
	public class TTransactionOperations : TBaseTransportObject
	{
		/// <summary>
		/// One code per money operation kind. Each must match the database table.
		/// </summary>
		public int affiliatePayment;
		public int chargeback;
		public int deposit;
		public int withdrawal;
	}
}
