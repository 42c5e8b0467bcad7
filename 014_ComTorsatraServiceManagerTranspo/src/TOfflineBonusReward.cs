/*
 * Bonus reward subclass describing an offline prize with a string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TOfflineBonusReward : TBonusReward
	{
		public string prize;
	}
}
