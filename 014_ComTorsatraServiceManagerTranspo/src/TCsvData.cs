/*
 * Wraps CSV content as a single string field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TCsvData : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public string data;
    
    public TCsvData()
    {
    }
  }
}
