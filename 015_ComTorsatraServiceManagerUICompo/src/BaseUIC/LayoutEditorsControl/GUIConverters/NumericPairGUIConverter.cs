/*
 * Edits a pair as two nullable numeric editors of the inner type; unlike NumericRangeGUIConverter
 * it passes false as the base's third argument.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using DevExpress.XtraEditors;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal sealed class NumericPairGUIConverter : BaseRangeGUIConverter<object, TextEdit>
	{
		public NumericPairGUIConverter(ValidityData validityData, Type innerType)
			: base(new NumericGUIConverter(validityData, innerType, true), new NumericGUIConverter(validityData, innerType, true), false) { }
	}
}
