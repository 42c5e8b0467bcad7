using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport
{
    /// <summary>
    /// Turns a cell value into the data written to the exported file.
    /// </summary>
    public interface IExportDataConverter
    {
        IReadOnlyList<ExportData> GetData(object objValue);
    }
}
