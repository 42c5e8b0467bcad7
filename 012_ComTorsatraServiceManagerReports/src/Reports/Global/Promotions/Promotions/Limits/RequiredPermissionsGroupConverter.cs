/*
 * Multi-select limit over player groups: the choices come from the bean's PlayerGroups, and the
 * checked group ids are stored in the promotion's RequiredPlayerGroup.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class RequiredPermissionsGroupConverter : BaseMultiSelectionPromotionLimitConverter<BLBaseGUID>
	{
		protected override IDictionary<BLBaseGUID, string> Dictionary => bean.PlayerGroups;

		protected override IReadOnlyList<BLBaseGUID> SelectedIds
		{
			get
			{
				return Promotion.RequiredPlayerGroup;
			}
			set
			{
				Promotion.RequiredPlayerGroup = value;
			}
		}

		public override string ToString()
		{
			return "Player Group";
		}
	}
}
