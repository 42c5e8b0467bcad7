/*
 * Mirrors TRevenuePerCountryFilter with four all* flags and plural field names.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerCountryFilterView
        : TReportFilterView
    {
        public bool allCountries;

        public bool allFaces;

        public bool allOperationTypes;

        public bool allWalletTypes;

        public TGuid[] countries;

        public String[] faces;

        public TGuid fromMonth;

        public Int32 fromYear;

        /// <summary>
        /// operationTypes is a String array here but a TGuid array in TRevenuePerCountryFilter, so
        /// the values need converting between the two.
        /// </summary>
        public String[] operationTypes;

        public TDateRange reportPeriod;

        public TGuid toMonth;

        public Int32 toYear;

        public TGuid[] walletTypes;
    }
}
