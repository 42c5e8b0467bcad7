/*
 * Carries one flag that says whether comp points are enabled.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsSettings: TBaseTransportObject
    {
        public bool compPointsEnabled;
    }
}
