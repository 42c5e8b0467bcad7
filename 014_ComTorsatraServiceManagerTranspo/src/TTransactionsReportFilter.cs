/*
 * Narrows the transactions report by currencies, faces, operation types, payment systems, statuses
 * and user types. It also takes login masks, an external id, a payment means number, a track id, a
 * short id and a period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionsReportFilter
        : TReportFilter
    {
        public TCurrencyCode[] currency;
        public String externalId;
        public String[] face;
        public String initiatorAccountMask;
        public TGuid[] operationType;
        public String paymentMeansNumber;
        public TGuid[] paymentSystems;
        public TDateRange reportPeriod;
        public Int32? shortId;
        public TGuid[] statuses;
        public TGuid trackId;
        public String userLoginMask;
        public TGuid[] userTypes;
    }
}
