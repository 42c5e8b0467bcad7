/*
 *		TPlayerGroupUsageType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player group usage type" data between service and clients.
	/// </summary>
	public class TPlayerGroupUsageType : TBaseTransportObject
	{
		/// <summary>
		/// One code per way a player group is used. The lowercase prefix of p2P_REFERRING is part
		/// of the serialized name, so keep it as written.
		/// </summary>
		public int ACCUMULATIVE_DEPOSIT;
		public int CONTEST;
		public int DEPOSIT_BONUS;
		public int LEVEL_BENEFIT;
		public int PLAYER_PERMISSIONS;
		public int PLAY_LIMIT;
		public int PROMOTIONAL_CODE;
		public int SINGLE_DEPOSIT;
		public int UAC_RULE;
		public int p2P_REFERRING;
	}
}
