/*
 *		TPromoWalletPocketType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promo wallet pocket type" data between service and clients.
	/// </summary>
	public class TPromoWalletPocketType : TBaseTransportObject
	{
		/// <summary>
		/// Pocket codes for promo wallets. Short names like BM and TM must stay exactly as written.
		/// </summary>
		public int BM;
		public int CASH;
		public int GB;
		public int TM;
	}
}
