/*
 * One exported cell value, which is written to the sheet only when it is not null.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public struct ExportData {
        public object Value { get; set; }
    }
}
