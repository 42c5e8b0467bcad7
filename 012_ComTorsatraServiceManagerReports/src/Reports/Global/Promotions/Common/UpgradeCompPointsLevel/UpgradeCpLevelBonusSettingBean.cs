/*
 * Carries the dictionary of level GUIDs to names that UpgradeCompPointsLevelControl.Init loads
 * into its level combo.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel
{
	internal class UpgradeCpLevelBonusSettingBean : BaseBonusSettingBean
	{
		private IDictionary<BLBaseGUID, string> compPointLevels;

		public IDictionary<BLBaseGUID, string> CompPointLevels
		{
			get { return compPointLevels; }
			set { compPointLevels = value; }
		}
	}
}
