/*
 * Exports an image value as the placeholder text [Image] when it has content, and as no cells at
 * all when it does not.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public sealed class ExportImageDataConverter : BaseExportDataConverter {
        public ExportImageDataConverter(IPropertyDescriptor propertyDescriptor) : base(propertyDescriptor) {
        }

        public override IReadOnlyList<ExportData> GetData(object objValue) {
            var imageData = (ImageData)objValue;
            if (imageData.Content != null) {
                // The image bytes themselves are never written to the sheet.
                return new List<ExportData> { new ExportData { Value = "[Image]" } };
            }
            return new List<ExportData>();
        }
    }
}
