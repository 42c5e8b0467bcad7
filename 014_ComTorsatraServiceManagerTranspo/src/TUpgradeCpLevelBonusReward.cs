using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Bonus reward naming the level as a String in levelName.
	/// </summary>
	public class TUpgradeCpLevelBonusReward : TBonusReward
	{
		public String levelName;
	}
}
