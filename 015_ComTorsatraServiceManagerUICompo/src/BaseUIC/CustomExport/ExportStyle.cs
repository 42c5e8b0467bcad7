/*
 * The number format for one field cell; an empty format leaves the cell unchanged.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public struct ExportStyle {
        public string Format { get; set; }
    }
}
