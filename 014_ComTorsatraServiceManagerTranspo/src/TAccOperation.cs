/*
 * One accounting operation with a long number, a name and a date that may be null. Its parameters
 * and transactions arrays start out null when not set.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccOperation : TIdentifiableTransportObject
    {
        public DateTime? date;

        public string name;

        public long number;

        public TAccOperationParameter[] parameters;

        public TAccTransaction[] transactions;
    }
}
