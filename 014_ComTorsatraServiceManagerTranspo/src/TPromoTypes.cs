/*
 *		TPromoTypes.swf, .cs
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Promo Types' data data between service and clients.
	/// </summary>
	public class TPromoTypes : TBaseTransportObject
	{
		/// <summary>
		/// One code per promotion type. The three deposit kinds are kept apart. The p2P_ prefix is
		/// lowercase in the serialized names, so keep the casing.
		/// </summary>
		public int ACCUMULATIVE_DEPOSIT;
		public int BY_API;
		public int CONTEST_FINAL_PRIZE;
		public int CONTEST_INSTANT_PRIZE;
		public int DEPOSIT_BONUS_FOR_FIRST_DEPOSIT;
		public int DEPOSIT_BONUS_FOR_NEXT_DEPOSIT;
		public int LEVEL_BENEFIT;
		public int MANUAL_BONUS;
		public int PROMOTIONAL_CODE_AS_STANDALONE_FOR_EXISTING_PLAYER;
		public int PROMOTIONAL_CODE_DURING_REGISTRATION;
		public int PROMOTIONAL_CODE_TOGETHER_WITH_DEPOSIT;
		public int SINGLE_DEPOSIT;
		public int p2P_ACCUMULATIVE_DEPOSIT;
		public int p2P_BONUS_FOR_REFERRER;
		public int p2P_EARNED_CP;
		public int p2P_GIVE_A_BONUS;
	}
}
