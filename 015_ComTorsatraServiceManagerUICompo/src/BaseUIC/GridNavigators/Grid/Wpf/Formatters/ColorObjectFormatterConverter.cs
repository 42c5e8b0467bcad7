/*
 * Supplies the descriptor's color formatter to the object formatter pipeline and turns the
 * resulting color into a WPF brush.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using IObjectPropertiesDescriptor = Com.Torsatra.ServiceManager.BaseUI.Property.IObjectPropertiesDescriptor;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters {
	public class ColorObjectFormatterConverter : ObjectFormatterConverter<Color?> {
		protected override IObjectFormatter<Color?> GetObjectFormatter(IObjectPropertiesDescriptor objectPropertiesDescriptor) {
			return objectPropertiesDescriptor.ColorFormatter;
		}

		protected override object ConvertValue(Color? value) {
			// A null color throws ArgumentNullException instead of yielding a brush, so the
			// formatter must return a color for every row this converter is bound to.
			if (value == null) {
				throw new ArgumentNullException(nameof(value));
			}
			return WinFormsToWpfUtils.ConvertColorToBrush(value.Value);
		}
	}
}
