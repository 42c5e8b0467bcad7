/*
 *		TWalletPocket.cs, .swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "wallet types" data between service and clients.
	/// </summary>
	public class TWalletPocket : TBaseTransportObject
	{
		/// <summary>
		/// One code per wallet pocket. TM and TM_TICKETS are separate codes, and the values are
		/// fixed by the database.
		/// </summary>
		public int BONUS;
		public int CASH;
		public int GB;
		public int LIVE_TICKETS;
		public int TICKETS;
		public int TM;
		public int TM_TICKETS;
	}
}
