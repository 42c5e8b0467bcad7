/*
 * Validates a condition value against a fixed list of allowed strings and offers those strings in
 * a sorted, pick-only combo box. The same membership test runs in both directions. Converting an
 * edited value to rule text throws on an unknown value, while converting rule text back to a
 * control value records the problem in the caller's error list and returns null.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.General;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
	internal class ListConditionTypeConverter : BaseConditionTypeConverter
	{
		/// <summary>
		/// Allowed values; both conversions compare with exact, case-sensitive string equality.
		/// </summary>
		protected readonly IReadOnlyList<string> items;
		private readonly string conditionName;
		private readonly string conditionListName;

		public ListConditionTypeConverter(IReadOnlyList<string> items, string conditionName, string conditionListName)
		{
			this.conditionName = conditionName;
			this.conditionListName = conditionListName;
			this.items = items;
		}

		public override RepositoryItem CreateColumnEditor()
		{
			RepositoryItemComboBox editor = new RepositoryItemComboBox();
			editor.ResetTextEditStyleToStandardInFilterControl = false;
			// Hiding the text box means a value can only be chosen from the list, not typed.
			editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			editor.Sorted = true;
			if (items.Any())
			{
				editor.Items.AddRange(new List<string>(items));
			}
			return editor;
		}

		public override string GetRuleColumnValue(string value)
		{
			if (!items.Contains(value))
			{
				throw new InvalidUserInputDataException(string.Format("{0} '{1}' is not supported", conditionName, value));
			}
			return value;
		}

		public override object GetControlColumnValue(string value, List<string> errors)
		{
			if (items == null)
			{
				errors.Add(string.Format("{0} list is NULL", conditionListName));
				return null;
			}
			if (items.Contains(value))
			{
				return value;
			}
			errors.Add(string.Format("{0} '{1}' is not supported", conditionName, value));
			return null;
		}
	}
}
