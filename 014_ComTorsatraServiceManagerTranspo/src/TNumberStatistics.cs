/*
 * One named parameter row with its value and description as strings, a game name and an optional
 * header level.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNumberStatistics : TIdentifiableTransportObject
    {
        public string gameName;
        public int? headerLevel;
        public string parameterDescription;
        public string parameterName;
        public string parameterValue;
    }
}
