/*
 * Result of a CSV player import: the players plus a validation result.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvImportPlayersResult : TBaseTransportObject
    {
        public TPlayerSummaryInfo[] players;
        public TCsvValidationResult validationResult;
    }
}
