/*
 * Selects prepaid cards by explicit GUIDs, by number ranges, or by both.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardIdentifiers : TBaseTransportObject
    {
        public TGuid[]? cardGuids;
        public TPrepaidCardsRange[]? cardRanges;
    }
}
