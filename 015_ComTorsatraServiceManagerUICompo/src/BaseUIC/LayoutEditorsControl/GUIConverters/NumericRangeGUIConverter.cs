/*
 * Edits a numeric range as two nullable numeric editors of the inner type sharing one validity
 * data, using the base's default third argument.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.XtraEditors;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal class NumericRangeGUIConverter : BaseRangeGUIConverter<object, TextEdit>
	{
		public NumericRangeGUIConverter(ValidityData validityData, Type innerType)
			: base(new NumericGUIConverter(validityData, innerType, true), new NumericGUIConverter(validityData, innerType, true)) { }
	}
}
