/*
 * Assembles the LBP-share lock editor from its own amount, CP, rake and game-bonus CP and rake
 * controls.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
	internal class PartOfLbpBonusSettingControl : PromoBonusLockSettingsControl
	{
		public PartOfLbpBonusSettingControl()
			: base(new PartOfLbpControl(), new PartOfLbpCompPointsControl(), new PartOfLbpRakeControl(), new PartOfLbpGameBonusCPControl(), new PartOfLbpGameBonusRakeControl())
		{ }
	}
}
