/*
 *		TPromotionPayoutDetailsType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'promotion payout details type' data between service and clients.
	/// </summary>
	public class TPromotionPayoutDetailsType : TBaseTransportObject
	{
		/// <summary>
		/// One code per source of a promotion payout. The lowercase p2P name is serialized as
		/// written.
		/// </summary>
		public int LEADERBOARD;
		public int LEVEL_BENEFIT;
		public int PROMOCODE;
		public int PROMOTION;
		public int p2P;
	}
}
