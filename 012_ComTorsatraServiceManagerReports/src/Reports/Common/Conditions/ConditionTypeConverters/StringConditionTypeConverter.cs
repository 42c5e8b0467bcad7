/*
 * Edits a free-text condition in a text box with an optional input mask and normalizes parsed
 * values. Stored values are checked against the mask's regular expression when the mask has one.
 * The parameterless constructor uses LocalValidityMasks.Chars256, and the tooltip stays null
 * unless it is passed in.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using System;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
	internal class StringConditionTypeConverter : BaseConditionTypeConverter
	{
		private readonly ValidityData mask;
		private readonly string tooltip;

		public StringConditionTypeConverter()
		{
			mask = LocalValidityMasks.Chars256;
		}

		public StringConditionTypeConverter(ValidityData mask)
		{
			this.mask = mask;
		}

		public StringConditionTypeConverter(ValidityData mask, string tooltip)
			: this(mask)
		{
			this.tooltip = tooltip;
		}

		public override RepositoryItem CreateColumnEditor()
		{
			RepositoryItemTextEdit editor = new RepositoryItemTextEdit();
			if (mask != null)
			{
				DevExpressControlHelper.SetTextEditMask(editor, mask);
			}
			editor.ParseEditValue += OnEditValueChanged;
			return editor;
		}

		/// <summary>
		/// Numbers become text in invariant format, so 1.5 is "1.5" under any UI culture. Strings
		/// lose leading and trailing whitespace, and other values pass through unchanged.
		/// </summary>
		private void OnEditValueChanged(object sender, ConvertEditValueEventArgs e)
		{
			object value = e.Value;
			if (value != null && TypeHelper.IsNumeric(value.GetType()))
			{
				e.Value = Convert.ToString(value, CultureInfo.InvariantCulture.NumberFormat);
			}
			else if (value is string)
			{
				e.Value = ((string)value).Trim();
			}
		}

		public override bool Check(string value)
		{
			// Passes when there is no mask or the mask is not a regex. Regex.IsMatch succeeds on a
			// match anywhere in the value unless the pattern is anchored.
			return mask == null || !mask.RegEx || Regex.IsMatch(value, mask.RegExpMask);
		}

		public override string GetTooltip()
		{
			return tooltip;
		}
	}
}
