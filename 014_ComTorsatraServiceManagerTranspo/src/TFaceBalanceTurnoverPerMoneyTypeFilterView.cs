/*
 * Has the same fields as TFaceBalanceTurnoverPerMoneyTypeFilter plus an allFaces flag, under
 * TReportFilterView, with faces kept as names.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFaceBalanceTurnoverPerMoneyTypeFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public String[] faces;

        public TGuid month;

        public TDateRange period;

        public TGuid walletType;

        public Int32 year;
    }
}
