/*
 * Converts player group conditions between rule keys and display names held in the items
 * dictionary, where the key goes into rules and the value is shown to the user. Rule-to-control
 * conversion goes from key to name, and control-to-rule conversion searches the values for the
 * name. The combo box strikes through any shown value that is no longer among the names.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.ConditionTypeConverters
{
	internal class PlayerGroupNameConditionTypeConverter : DictionaryConditionTypeConverter<string>
	{
		public PlayerGroupNameConditionTypeConverter(IReadOnlyDictionary<string, string> items)
			: base(items, null, null, true) { }

		public override RepositoryItem CreateColumnEditor()
		{
			// The cast expects the base editor to be a combo box.
			RepositoryItem editor = (RepositoryItemComboBox)base.CreateColumnEditor();
			editor.AllowHtmlDraw = DefaultBoolean.True;
			editor.CustomDisplayText += repositoryItem_CustomDisplayText;
			return editor;
		}

		public override string GetRuleColumnValue(string value)
		{
			// The first pair whose name equals the value supplies the key; if no name matches, the
			// user is told the group was deleted.
			foreach (KeyValuePair<string, string> pair in items.Where(pair => pair.Value == value))
			{
				return pair.Key;
			}
			throw new InvalidUserInputDataException("Selected group was deleted.");
		}

		public override object GetControlColumnValue(string value, List<string> errors)
		{
			if (items == null)
			{
				errors.Add("Player group names list is NULL");
				return null;
			}
			// The literal text "null" and keys missing from the dictionary return null without
			// adding an error.
			if (value != "null" && items.ContainsKey(value))
			{
				return items[value];
			}
			return null;
		}

		private void repositoryItem_CustomDisplayText(object sender, CustomDisplayTextEventArgs eventArgs)
		{
			ComboBoxEdit editor = sender as ComboBoxEdit;
			if (editor == null || eventArgs.Value == null)
			{
				return;
			}
			string value = eventArgs.Value.ToString();
			// A value that matches no current name is drawn struck through, which depends on the
			// HTML drawing enabled in CreateColumnEditor.
			if (items.Values.All(item => item != value))
			{
				eventArgs.DisplayText = string.Format("<s>{0}</s>", eventArgs.Value);
				editor.ToolTip = "Selected group was deleted.";
			}
			else
			{
				editor.ToolTip = string.Empty;
			}
		}
	}
}
