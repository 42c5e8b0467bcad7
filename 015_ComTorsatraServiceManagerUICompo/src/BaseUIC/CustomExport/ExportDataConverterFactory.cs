/*
 * Chooses the converter that turns a column value into exported cells, based on the column's type.
 * Nullable types are unwrapped first. Link values get a link converter, which is handed
 * GetExportDataConverter as a delegate. Every other type goes through an ordered chain of type
 * checks that ends in a string converter.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public sealed class ExportDataConverterFactory : IExportDataConverterFactory {
        public IExportDataConverter CreateConverter(Type type, IPropertyDescriptor propertyDescriptor, MoneyExportSettings settings) {
            Type underlyingType = Nullable.GetUnderlyingType(type);
            if (underlyingType != null) {
                type = underlyingType;
            }
            if (typeof(LinkValue).IsAssignableFrom(type)) {
                return new ExportLinkValueConverter(GetExportDataConverter, propertyDescriptor, settings);
            }
            return GetExportDataConverter(propertyDescriptor, settings, type);
        }

        private static IExportDataConverter GetExportDataConverter(IPropertyDescriptor propertyDescriptor, MoneyExportSettings settings, Type type) {
            // The checks run in order and the first match wins, so anything unmatched, including
            // strings and enums, becomes text.
            if (typeof(IMoney).IsAssignableFrom(type)) {
                return new ExportMoneyConverter(propertyDescriptor, settings);
            }
            if (typeof(ProgressValue).IsAssignableFrom(type)) {
                return new ExportProgressValueConverter(propertyDescriptor);
            }
            // IsAssignableFrom on these value types only matches the exact type, so float, short
            // or byte fall through to the string converter.
            if (typeof(int).IsAssignableFrom(type) || typeof(long).IsAssignableFrom(type) || typeof(double).IsAssignableFrom(type) || typeof(decimal).IsAssignableFrom(type)) {
                return new ExportObjectConverter(propertyDescriptor);
            }
            if (typeof(DateTime).IsAssignableFrom(type)) {
                return new ExportDateTimeConverter(propertyDescriptor);
            }
            if (typeof(bool).IsAssignableFrom(type)) {
                return new ExportBooleanConverter(propertyDescriptor);
            }
            if (typeof(ImageData).IsAssignableFrom(type)) {
                return new ExportImageDataConverter(propertyDescriptor);
            }
            return new ExportObjectToStringConverter(propertyDescriptor);
        }
    }
}
