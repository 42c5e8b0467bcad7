/*
 * Wraps CSV text returned by a server call: the transport's data string is copied once at
 * construction and exposed read-only through Data.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class BLCsvData : BLBase
  {
    private readonly string data;

    public BLCsvData(TCsvData transport, IServer server)
      : base(transport, server)
    {
      data = transport.data;
    }

    public string Data => data;
  }
}
