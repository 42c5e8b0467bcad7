namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Reward settings: a TBonusAbuseGameSettings array plus one TRandomPrizeSettings.
	/// </summary>
	public class TSetBonusRewardSettings : TBaseTransportObject
	{
		public TBonusAbuseGameSettings[]    gameSettings;
		public TRandomPrizeSettings         randomPrizeSettings;
	}
}
