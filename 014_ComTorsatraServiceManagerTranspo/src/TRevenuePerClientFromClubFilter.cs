/*
 * Narrows club revenue per client by faces, wallet types, and a TGuid month with an Int32 year.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerClientFromClubFilter
        : TReportFilter
    {
        public String[] faces;

        public TGuid month;

        public TGuid[] walletTypes;

        public Int32 year;
    }
}
