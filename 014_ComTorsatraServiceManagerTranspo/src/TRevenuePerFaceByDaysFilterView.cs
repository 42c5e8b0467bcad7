/*
 * Adds three all* flags to the criteria of TRevenuePerFaceByDaysFilter. Here operationTypes is a
 * String array rather than a TGuid array.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerFaceByDaysFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool allOperationTypes;

        public bool allWalletTypes;

        public String[] face;

        public TGuid month;

        public String[] operationTypes;

        public TGuid[] walletTypes;

        public Int32 year;
    }
}
