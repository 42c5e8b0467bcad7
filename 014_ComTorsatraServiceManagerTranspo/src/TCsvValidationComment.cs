/*
 * Pairs one validation message with the number of the CSV line it refers to.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvValidationComment : TBaseTransportObject
    {
        public String comment;
        public int line;
    }
}
