/*
 * One element of TAccOperation.transactions: amount, code, name, a date that may be null, a
 * TBigInteger number, three subconto strings and a faces array.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccTransaction : TIdentifiableTransportObject
    {
        public TMoney amount;

        public string code;

        public DateTime? date;

        public string[] faces;

        public string name;

        public TBigInteger number;

        public string subconto1;

        public string subconto2;

        public string subconto3;
    }
}
