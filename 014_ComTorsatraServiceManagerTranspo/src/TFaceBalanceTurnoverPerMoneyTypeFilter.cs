/*
 * Selects faces and a wallet type, and offers both a TGuid month with an Int32 year and a
 * TDateRange period for the turnover report.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFaceBalanceTurnoverPerMoneyTypeFilter
        : TReportFilter
    {
        public String[] faces;

        public TGuid month;

        public TDateRange period;

        public TGuid walletType;

        public Int32 year;
    }
}
