/*
 * Bundles raw CSV text with its parsing settings. sendResults is nullable, so it can stay unset.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvImportData : TBaseTransportObject
    {
        public String content;
        public TCsvProperties csvProperties;
        public bool? sendResults;
    }
}
