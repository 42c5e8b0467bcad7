/*
 * Declares the single call that builds a property's editor from its descriptors, server, validity
 * data, format provider, read-only and card-view flags and initial value.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
	/// <summary>
	/// Makes the editor of a property for a layout.
	/// </summary>
	public interface IGUIConvertersFactory
	{
		IGUIConverter CreateConverter(DescWrapper propDesc, IPropertyDescriptor propertyDescriptor, IServer server, ValidityData validityData, IFormatProvider formatProvider, bool isReadonly, bool isCardView, object value);
	}
}
