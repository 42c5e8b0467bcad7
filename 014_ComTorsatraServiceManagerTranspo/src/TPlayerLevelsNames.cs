/*
 * Wraps the array of comp points level names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLevelsNames : TBaseTransportObject
    {
        public TPlayerLevelName[] compPointsLevels;
    }
}
