/*
 * Pseudonym with an optional date and raw image bytes, which may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPseudonym: TIdentifiableTransportObject
    {
        public Nullable<DateTime> date;
        public byte[] imageValue;
        public string pseudonym;
    }
}
