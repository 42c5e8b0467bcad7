/*
 * Narrows revenue per face by faces, operation types and wallet types, with both a from-to month
 * and year span and a report period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerFaceFilter
        : TReportFilter
    {
        public String[] face;

        public TGuid fromMonth;

        public Int32 fromYear;

        public TGuid[] operationTypes;

        public TDateRange reportPeriod;

        public TGuid toMonth;

        public Int32 toYear;

        public TGuid[] walletTypes;
    }
}
