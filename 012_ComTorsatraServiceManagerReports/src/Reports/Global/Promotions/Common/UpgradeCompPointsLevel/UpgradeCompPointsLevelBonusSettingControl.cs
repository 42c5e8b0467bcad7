/*
 * Lock-settings control for the upgrade-level bonus: the level editor plus CP and rake unlock
 * inputs, with the last two base slots passed as null.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel
{
	internal class UpgradeCompPointsLevelBonusSettingControl : PromoBonusLockSettingsControl
	{
		public UpgradeCompPointsLevelBonusSettingControl() : base(
															new UpgradeCompPointsLevelControl(),
															new SingleCompPointsControl("CP to unlock bonus"),
															new SingleRakeControl("rake to unlock bonus"),
															null,
															null)
		{
		}
	}
}
