/*
 * Summarises an SMS provider for listing: its type, its faces, and its total and failed sending
 * counts.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSmsProviderListItem
        : TIdentifiableTransportObject
    {
        public String[] faces;

        public Int32 sendingStatsFailed;

        public Int32 sendingStatsTotal;

        public TGuid type;
    }
}
