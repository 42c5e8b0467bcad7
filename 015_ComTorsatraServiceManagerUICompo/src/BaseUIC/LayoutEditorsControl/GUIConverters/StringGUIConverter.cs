/*
 * Single-line text editor whose constructors all chain down to one private constructor; the
 * parameterless one builds a read-only editor without validation.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	public class StringGUIConverter : BaseStringGUIConverter<TextEdit>
	{
		public StringGUIConverter()
			: this(null, false, true) {}

		public StringGUIConverter(ValidityData validityData, bool isInPlaceValidation)
			: this(validityData, isInPlaceValidation, false) {}

		public StringGUIConverter(ValidityData validityData, bool isInPlaceValidation, TextEdit textEdit)
			: this(validityData, isInPlaceValidation, false, textEdit) {}

		protected StringGUIConverter(ValidityData validityData, bool isInPlaceValidation, bool isReadonly)
			: this(validityData, isInPlaceValidation, isReadonly, new TextEdit()) {}

		private StringGUIConverter(ValidityData validityData, bool isInPlaceValidation, bool isReadonly, TextEdit textEdit)
			: base(textEdit, validityData, isReadonly)
		{
			// Read-only editors get neither placeholder nor mask; editable ones show the shared
			// null text and, only with in-place validation, a mask built from validityData.
			if (!isReadonly)
			{
				control.Properties.NullText = NULL_TEXT;
				if (isInPlaceValidation)
				{
					control.SetTextEditMask(validityData);
				}
			}
		}
	}
}
