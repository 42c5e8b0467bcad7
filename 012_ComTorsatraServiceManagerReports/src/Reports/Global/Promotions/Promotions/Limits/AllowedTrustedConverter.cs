/*
 * Single-choice promotion limit on the player's trusted type. A combo box is filled from the
 * bean's TrustedTypes, and the chosen GUID key is stored in Promotion.AllowedTrusted. A null
 * AllowedTrusted means the limit is not set, which is what HasValue tests and ResetValue restores.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class AllowedTrustedConverter : BasePromotionLimitConverter<ComboBoxEdit>
	{
		protected override bool HasValue()
		{
			return this.Promotion.AllowedTrusted != null;
		}

		protected override ComboBoxEdit CreateControl()
		{
			ComboBoxEdit comboBoxEdit = new ComboBoxEdit();
			// With the text editor disabled, the user can only pick a listed item and cannot type
			// a value that has no key.
			comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

			this.bean.TrustedTypes.AddComboDictionaryItems(comboBoxEdit);

			return comboBoxEdit;
		}

		protected override void SetValue(ComboBoxEdit control)
		{
			ComboHelper.SelectItemByKey(this.Promotion.AllowedTrusted, control);
		}

		protected override void SaveValue(ComboBoxEdit control)
		{
			// The selected item's key, not its caption, is what the promotion keeps.
			this.Promotion.AllowedTrusted = control.GetSelectedKey<BLBaseGUID>();
		}

		protected override void ResetValue()
		{
			this.Promotion.AllowedTrusted = null;
		}

		protected override void SetValidationProvider(DXValidationProvider validationProvider, ComboBoxEdit control)
		{
			// The required rule means a trusted type must be picked before the limit validates.
			validationProvider.SetValidationRule(control, new RequiredValidationRule());
		}

		public override string ToString()
		{
			return "Player Trusted";
		}
	}
}
