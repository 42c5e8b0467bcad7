/*
 * Multi-select limit over comp point levels. The options are the levels from the bean's bonus
 * settings, and the checked level ids are stored in the promotion's RequiredCpLevel.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class PlayerCompPointsLevelConverter : BaseMultiSelectionPromotionLimitConverter<BLBaseGUID>
	{
		protected override IDictionary<BLBaseGUID, string> Dictionary
		{
			get
			{
				// Rebuilt on every read, mapping each level's key to its Name for display in the
				// combo.
				return bean.BonusSettingsData.CompPointLevels.ToDictionary(pair => pair.Key, pair => pair.Value.Name);
			}
		}

		protected override IReadOnlyList<BLBaseGUID> SelectedIds
		{
			get
			{
				return Promotion.RequiredCpLevel;
			}
			set
			{
				Promotion.RequiredCpLevel = value;
			}
		}

		public override string ToString()
		{
			return "Player level";
		}
	}
}
