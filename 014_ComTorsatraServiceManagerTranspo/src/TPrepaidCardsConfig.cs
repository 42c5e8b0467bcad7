/*
 * Prepaid card format settings: series, number and pin lengths, a notation value and the maximum
 * number of cards per transaction.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsConfig : TBaseTransportObject
    {
        public int maxCardsInTransaction;
        public int notation;
        public int numberLength;
        public int pinLength;
        public int seriesLength;
    }
}
