/*
 * Promotion limit editor for allowed faces. It overrides the base converter's hooks to build a
 * grouped checked combo box from the bean's faces grouped by domain. It then copies the selection
 * to and from the promotion's AllowedFaces strings, clears it, and registers validation.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class AllowedFacesConverter : BasePromotionLimitConverter<GroupedCheckedComboBoxEdit>
	{
		protected override bool HasValue()
		{
			// The limit counts as set only when the list is non-null and has at least one entry.
			return this.bean.Promotion.AllowedFaces != null && this.bean.Promotion.AllowedFaces.Any();
		}

		protected override GroupedCheckedComboBoxEdit CreateControl()
		{
			GroupedCheckedComboBoxEdit groupedCheckedListComboBoxEdit = new GroupedCheckedComboBoxEdit();

			groupedCheckedListComboBoxEdit.AddItems(this.bean.FacesByDomains);

			return groupedCheckedListComboBoxEdit;
		}

		protected override void SetValue(GroupedCheckedComboBoxEdit control)
		{
			control.SetSelectedItems(this.bean.Promotion.AllowedFaces);
		}

		protected override void SaveValue(GroupedCheckedComboBoxEdit control)
		{
			this.bean.Promotion.AllowedFaces = control.GetSelectedItems<string>();
		}

		protected override void ResetValue()
		{
			// Reset stores an empty list, not null; HasValue then reports false all the same.
			this.bean.Promotion.AllowedFaces = new List<string>();
		}

		protected override void SetValidationProvider(DXValidationProvider validationProvider, GroupedCheckedComboBoxEdit control)
		{
			// The required rule means the combo box must have a selection before the limit
			// validates.
			validationProvider.SetValidationRule(control, new RequiredValidationRule());
		}

		public override string ToString()
		{
			return "Allowed faces";
		}
	}
}
