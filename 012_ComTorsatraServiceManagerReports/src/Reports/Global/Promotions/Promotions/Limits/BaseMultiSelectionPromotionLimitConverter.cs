/*
 * Implements limits chosen from a set of keys with a checked combo box. CreateControl fills the
 * combo from Dictionary (key to display text), SetValue checks the stored SelectedIds, and
 * SaveValue writes the checked keys back. Subclasses supply only the dictionary and where the
 * selected keys are kept on the promotion.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal abstract class BaseMultiSelectionPromotionLimitConverter<T> : BasePromotionLimitConverter<CheckedComboBoxEdit>
	{
		protected abstract IDictionary<T, string> Dictionary { get; }

		protected abstract IReadOnlyList<T> SelectedIds { get; set; }

		/// <summary>
		/// A null list and a list with Count 0 both mean the limit is unset.
		/// </summary>
		protected override bool HasValue()
		{
			if (SelectedIds != null)
			{
				return SelectedIds.Count > 0;
			}
			return false;
		}

		protected override CheckedComboBoxEdit CreateControl()
		{
			CheckedComboBoxEdit checkedComboBoxEdit = new CheckedComboBoxEdit();
			CheckedComboHelper.InitCheckedComboBoxEdit(checkedComboBoxEdit);
			CheckedComboHelper.AddComboDictionaryItems(Dictionary, null, checkedComboBoxEdit);
			return checkedComboBoxEdit;
		}

		protected override void SetValue(CheckedComboBoxEdit control)
		{
			CheckedComboHelper.SelectItems(SelectedIds, control);
		}

		protected override void SaveValue(CheckedComboBoxEdit control)
		{
			SelectedIds = CheckedComboHelper.GetCheckedKeys<T>(control);
		}

		protected override void ResetValue()
		{
			SelectedIds = null;
		}

		/// <summary>
		/// Removing this rule is done in the base class, which sets a null rule on the same
		/// control.
		/// </summary>
		protected override void SetValidationProvider(DXValidationProvider validationProvider, CheckedComboBoxEdit control)
		{
			validationProvider.SetValidationRule(control, new RequiredValidationRule());
		}
	}
}
