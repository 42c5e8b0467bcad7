/*
 * Packages CSV text with its parsing properties for sending to the server; the caller supplies the
 * delimiter, while BLCsvProperties takes the decimal and grouping separators from the current
 * culture.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class BLCsvImportData : ITransportable<TCsvImportData>
  {
    private readonly string content;
    private readonly BLCsvProperties csvProperties;

    public BLCsvImportData(string content, string separator)
    {
      this.content = content;
      csvProperties = new BLCsvProperties(separator);
    }

    public TCsvImportData CreateTransport() => new()
    {
      content = content,
      csvProperties = csvProperties.CreateTransport()
    };
  }
}
