/*
 * Adds allFaces, allOperationTypes and allWalletTypes flags to the criteria of
 * TRevenuePerFaceFilter. Here operationTypes is a String array instead of a TGuid array.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerFaceFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool allOperationTypes;

        public bool allWalletTypes;

        public String[] face;

        public TGuid fromMonth;

        public Int32 fromYear;

        public String[] operationTypes;

        public TDateRange reportPeriod;

        public TGuid toMonth;

        public Int32 toYear;

        public TGuid[] walletTypes;
    }
}
