/*
 * Narrows daily revenue per face by faces, operation types and wallet types within a month and
 * year.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerFaceByDaysFilter
        : TReportFilter
    {
        public String[] face;

        public TGuid month;

        public TGuid[] operationTypes;

        public TGuid[] walletTypes;

        public Int32 year;
    }
}
