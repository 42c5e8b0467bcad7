/*
 * Empty base type for the per-contest-type parameter objects that extend it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public partial class TAbstractContestSettingParameters : Com.Torsatra.ServiceManager.TransportLayer.TBaseTransportObject
  {
    public TAbstractContestSettingParameters()
    {
    }
  }
}
