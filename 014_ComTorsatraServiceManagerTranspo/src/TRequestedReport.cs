/*
 * Records a requested report: its type, status, initiator, request and completion times, and the
 * filter view it used. The completed time is nullable.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRequestedReport
        : TIdentifiableTransportObject
    {
        public DateTime? completed;

        public TReportFilterView filter;

        public TUser initiator;

        public TGuid reportType;

        public DateTime? requested;

        public TGuid status;
    }
}
