/*
 * A fallback converter that exports any value as a single cell holding the string that
 * PrepareString builds for this descriptor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public sealed class ExportObjectToStringConverter : BaseExportDataConverter {
        public ExportObjectToStringConverter(IPropertyDescriptor propertyDescriptor) : base(propertyDescriptor) {
        }

        public override IReadOnlyList<ExportData> GetData(object objValue) {
            var value = PrepareString(objValue);
            return new List<ExportData> { new ExportData { Value = value } };
        }
    }
}
