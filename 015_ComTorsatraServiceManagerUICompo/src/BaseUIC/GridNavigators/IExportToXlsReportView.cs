namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    /// <summary>
    /// A report view that can be exported to an Excel file.
    /// </summary>
    public interface IExportToXlsReportView
    {
        void ExportToXls(string fileName);
    }
}
