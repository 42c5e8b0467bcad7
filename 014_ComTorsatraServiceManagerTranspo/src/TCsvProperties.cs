/*
 * Names the CSV field delimiter and the decimal and grouping separators, each held as a string.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvProperties : TBaseTransportObject
    {
        public String decimalSeparator;
        public String delimiter;
        public String groupingSeparator;
    }
}
