/*
 * Holds a single int operations value and nothing else.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TDataImportTypes : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public int operations;
    
    public TDataImportTypes()
    {
    }
  }
}
