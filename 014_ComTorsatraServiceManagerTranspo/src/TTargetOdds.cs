/*
 * A double odds value for a named specific target.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTargetOdds : TBaseTransportObject
    {
        public double odds;
        public string specificTargetName;
    }
}
