/*
 *		TPlayerAttributeType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player attribute type" data between service and clients.
	/// </summary>
	public class TPlayerAttributeType : TBaseTransportObject
	{
		/// <summary>
		/// The LIFETIME and ROLLING fields come in pairs for each class kind. Each pair member
		/// carries its own database code, so keep both codes distinct and aligned with the table.
		/// </summary>
		public int DEPOSITOR_CLASS_LIFETIME;
		public int DEPOSITOR_CLASS_ROLLING;
		public int FAVORITE_GAME;
		public int FAVORITE_GAME_KIND;
		public int GAINLOSS_CLASS_LIFETIME;
		public int GAINLOSS_CLASS_ROLLING;
		public int GAMER_STYLE;
		public int REVENUE_CLASS_LIFETIME;
		public int REVENUE_CLASS_ROLLING;
		public int WITHDRAWER_CLASS_LIFETIME;
		public int WITHDRAWER_CLASS_ROLLING;
	}
}
