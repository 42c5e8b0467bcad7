/*
 *		TPrepaidCardsEmissionPaymentType.cs
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'prepaid cards emission payment type' data between service and clients.
	/// </summary>
	public class TPrepaidCardsEmissionPaymentType : TBaseTransportObject
	{
		/// <summary>
		/// Two ways to pay for a prepaid card emission. Both codes must match the database.
		/// </summary>
		public int cashDeposit;
		public int currentBalance;
	}
}
