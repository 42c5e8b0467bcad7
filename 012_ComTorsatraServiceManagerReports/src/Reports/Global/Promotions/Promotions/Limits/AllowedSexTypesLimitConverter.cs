/*
 * Multi-selection promotion limit on player sex. Options come from the bean's Sexes dictionary
 * keyed by GUID, and the chosen GUIDs are stored in Promotion.AllowedSexTypes.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class AllowedSexTypesLimitConverter : BaseMultiSelectionPromotionLimitConverter<BLBaseGUID>
	{
		protected override IDictionary<BLBaseGUID, string> Dictionary => this.bean.Sexes;

		protected override IReadOnlyList<BLBaseGUID> SelectedIds
		{
			get => this.Promotion.AllowedSexTypes;
			set => this.Promotion.AllowedSexTypes = value;
		}

		public override string ToString()
		{
			return "Player Sex";
		}
	}
}
