/*
 * Mirrors TTransactionsReportFilter with plural list names and an all* flag for each of its six
 * lists.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransactionsReportFilterView
        : TReportFilterView
    {
        public bool allCurrencies;
        public bool allFaces;
        public bool allOperationTypes;
        public bool allPaymentSystems;
        public bool allStatuses;
        public bool allUserTypes;
        public TCurrencyCode[] currencies;
        public String externalId;
        public String[] faces;
        public String initiatorAccountMask;

        public TGuid[]  operationTypes;
        public String   paymentMeansNumber;
        public TGuid[]  paymentSystems;
        public TDateRange reportPeriod;
        /// <summary>
        /// shortId is nullable in both classes, so a missing short id stays null instead of zero.
        /// </summary>
        public Int32? shortId;
        public TGuid[]  statuses;
        /// <summary>
        /// trackId is a single TGuid, unlike the list criteria around it.
        /// </summary>
        public TGuid trackId;
        public String   userLoginMask;
        public TGuid[]  userTypes;
    }
}
