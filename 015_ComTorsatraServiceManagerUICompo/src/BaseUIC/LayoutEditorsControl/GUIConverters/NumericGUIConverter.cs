/*
 * Wraps a text editor as a masked numeric input whose value passes through as an untyped object.
 * The constructor sets null handling, read-only look and the mask; with validity data it also
 * installs a parser that turns typed text into propertyType. Init hooks change notifications last,
 * once the control is configured.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	public sealed class NumericGUIConverter : SimpleEditGUIConverter<object, TextEdit>
	{
		private readonly Type propertyType;

		public NumericGUIConverter(ValidityData validityData, Type propertyType, bool isNullable, TextEdit edit, bool isReadOnly)
		{
			this.propertyType = propertyType;
			control = edit;
			var props = control.Properties;
			// Only a nullable editor accepts empty input as null and then shows the shared
			// placeholder.
			if (isNullable)
			{
				props.AllowNullInput = DefaultBoolean.True;
				props.NullText = NULL_TEXT;
			}
			if (isReadOnly)
			{
				props.ReadOnly = true;
				props.BorderStyle = BorderStyles.NoBorder;
			}

			var maskType = MaskType.Numeric;
			string mask;
			// With validity data the mask comes from it, numeric by default or regex when RegEx is
			// set, and its Length caps the input.
			if (validityData != null)
			{
				mask = validityData.RegExpMask;
				if (validityData.RegEx)
				{
					maskType = MaskType.RegEx;
				}
				props.MaxLength = validityData.Length;

				control.ParseEditValue += ParseEditValue;
				control.Validating += edit_Validating;
			}
			else
			{
				// Integer types, as TypeHelper judges them, get n0 with no decimal places; others
				// get n.
				mask = TypeHelper.IsInteger(propertyType) ? "n0" : "n";
			}

			var maskProperties = props.Mask;
			maskProperties.MaskType = maskType;
			maskProperties.EditMask = mask;
			maskProperties.UseMaskAsDisplayFormat = true;

			control.Enter += (sender, args) =>
			{
				SelectText(control);
			};
			Init();
		}

		private static void SelectText(BaseEdit textEdit)
		{
			if (textEdit is TextEdit edit)
			{
				// Queued with BeginInvoke so the selection is applied after the current Enter
				// handling finishes.
				edit.BeginInvoke(new MethodInvoker(() =>
				{
					edit.SelectionStart = 0;
					edit.SelectionLength = edit.Text.Length;
				}));
			}
		}

		public NumericGUIConverter(ValidityData validityData, Type propertyType, bool isNullable, bool isReadOnly = false)
			: this(validityData, propertyType, isNullable, new TextEdit(), isReadOnly) {}

		public override object Value
		{
			get => control.EditValue;
			set => control.EditValue = value;
		}

		private static void edit_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = false;
		}

		/// <summary>
		/// Copied from DefaultEditValueParser class since Convert.ChangeType throws exception with string.Empty value.
		/// </summary>
		private void ParseEditValue(object sender, ConvertEditValueEventArgs args)
		{
			object val = args.Value;
			if (!(val is string))
			{
				return;
			}

			var edit = (TextEdit)sender;
			// Empty text becomes null for a nullable editor, else 0, which is then converted.
			// Example: empty input on a non-nullable long yields 0L.
			if (string.IsNullOrEmpty((string)val))
			{
				if (edit.Properties.AllowNullInput == DefaultBoolean.True)
				{
					val = null;
				}
				else
				{
					val = 0;
				}
			}
			if (val != null)
			{
				// decimal and double go through ParseDoubleSafely; other types use
				// Convert.ChangeType, so "12" for int becomes 12.
				if (((propertyType == typeof(decimal)) || (propertyType == typeof(double))) && val is string)
				{
					args.Value = ((string)val).ParseDoubleSafely();
				}
				else
				{
					args.Value = Convert.ChangeType(val, propertyType);
				}
			}
			else
			{
				args.Value = null;
			}
			// Marks the value as parsed so the editor's default parser does not run on it.
			args.Handled = true;
		}
	}
}
