/*
 * A single nullable horizon date; null is a separate state from any set date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPseudonymsConfig : TBaseTransportObject
    {
        public Nullable<DateTime> horizon;
    }
}
