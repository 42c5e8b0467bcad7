/*
 * Outcome of a CSV prepaid card import: an int count and the validation result.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvImportPrepaidCardsResult : TBaseTransportObject
    {
        public int count;
        public TCsvValidationResult? validationResult;
    }

}
