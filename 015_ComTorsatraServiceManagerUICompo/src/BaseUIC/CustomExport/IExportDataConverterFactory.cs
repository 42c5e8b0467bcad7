using System;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport
{
    /// <summary>
    /// Picks the export converter of a column by its value type and property descriptor.
    /// </summary>
    public interface IExportDataConverterFactory
    {
        IExportDataConverter CreateConverter(Type type, IPropertyDescriptor propertyDescriptor, MoneyExportSettings settings);
    }
}
