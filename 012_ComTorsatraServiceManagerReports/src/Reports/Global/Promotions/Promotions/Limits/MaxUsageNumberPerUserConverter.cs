/*
 * Edits the promotion's MaxUsageNumberPerUser as a whole number in a masked TextEdit. A null
 * stored value means the limit is unset, and reset puts it back to null.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class MaxUsageNumberPerUserConverter : BasePromotionLimitConverter<TextEdit>
	{
		protected override TextEdit CreateControl()
		{
			// Starts at 0 so the editor holds a number even before SetValue runs.
			TextEdit textEdit = new TextEdit
			{
				EditValue = 0
			};
			DevExpressControlHelper.SetTextEditMask(textEdit, LocalValidityMasks.Integer5);
			return textEdit;
		}

		protected override bool HasValue()
		{
			return Promotion.MaxUsageNumberPerUser.HasValue;
		}

		protected override void SetValue(TextEdit control)
		{
			// A null stored value leaves the editor empty.
			control.EditValue = Promotion.MaxUsageNumberPerUser;
		}

		protected override void SaveValue(TextEdit control)
		{
			// Convert.ToInt64 turns a null EditValue into 0, parses text such as "12" to 12, and
			// throws FormatException for non-numeric text.
			long value = Convert.ToInt64(control.EditValue);
			Promotion.MaxUsageNumberPerUser = value;
		}

		protected override void ResetValue()
		{
			Promotion.MaxUsageNumberPerUser = null;
		}

		public override string ToString()
		{
			return "Max Number of Usages per Player";
		}

		protected override void SetValidationProvider(DXValidationProvider validationProvider, TextEdit control)
		{
			// NullValidationRule is used here, where the multi-selection limits use
			// RequiredValidationRule.
			validationProvider.SetValidationRule(control, new NullValidationRule());
		}
	}
}
