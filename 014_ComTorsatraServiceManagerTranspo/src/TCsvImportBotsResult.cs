/*
 * Outcome of a CSV bot import: the bot records and the validation result.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvImportBotsResult : TBaseTransportObject
    {
        public TBotPersonal[]? bots;
        public TCsvValidationResult? validationResult;
    }

}
