/*
 * Range of 64-bit integers with optional low and high bounds.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLongRange : TBaseTransportObject
    {
        public Int64? high;
        public Int64? low;


    }
}
