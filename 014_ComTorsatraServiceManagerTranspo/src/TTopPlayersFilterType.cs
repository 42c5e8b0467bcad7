/*
 *		TTopPlayersFilterType.cs, .swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Top Players Filter Type' data data between service and clients.
	/// </summary>
	public class TTopPlayersFilterType : TBaseTransportObject
	{
		/// <summary>
		/// The four criteria used to rank top players. Each code comes from the database.
		/// </summary>
		public int DEPOSIT_AMOUNT;
		public int DEPOSIT_NUMBER;
		public int WITHDRAWALS_AMOUNT;
		public int WITHDRAWALS_NUMBER;
	}
}
