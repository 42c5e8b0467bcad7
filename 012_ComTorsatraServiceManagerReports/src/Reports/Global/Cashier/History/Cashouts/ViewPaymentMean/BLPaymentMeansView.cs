/*
 * Turns a TPaymentMeansView transport into display-ready values for a single payment means. The
 * constructor puts current and historical details into GUID-keyed dictionaries, resolves the type
 * and status names through the server's dictionaries, and builds the user. It also condenses the
 * deposit and withdrawal counts, with their last dates, into sentences. Every value is fixed at
 * construction and exposed as a read-only property.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    class BLPaymentMeansView : BLBase {
        public BLPaymentMeansView(TPaymentMeansView transport, IServer server) : base(transport, server) {
            Details = PrepareDetails(transport.details);
            HistoricalDetails = PrepareDetails(transport.historicalDetails);
            PaymentMeansNumber = transport.paymentMeansNumber;
            PaymentMeansType = new BLBaseGUID(transport.paymentMeansType);
            PaymentMeansTypeName = GetPaymentMeansTypeName(PaymentMeansType);
            User = new BLUser(transport.user, server);
            Deposits = GetOperationsInfo(transport.approvedDepositsNumber, transport.lastApprovedDepositsDate, "deposits");
            Withdrawals = GetOperationsInfo(transport.approvedWithdrawalsNumber, transport.lastApprovedWithdrawalsDate, "withdrawals");
            Status = GetPaymentMeansStatus(TLConverter.GetBaseGUID(transport.status));
        }

        private string GetPaymentMeansTypeName(BLBaseGUID paymentMeansType) {
            // An unknown type GUID makes the dictionary indexer throw, which fails construction.
            return AllDictionaries.Instance.GetDictionary("DYID_PAYMENT_MEANS_TYPE", Server)[paymentMeansType];
        }

        private string GetPaymentMeansStatus(BLBaseGUID status) {
            return AllDictionaries.Instance.GetDictionary("DYID_PAYMENT_MEAN_STATUSES", Server)[status];
        }

        /// <summary>
        /// Returns "No deposits" for a count of zero or less without reading the date. Otherwise,
        /// for 3 and "deposits" for example, it gives "3 deposits, last on" followed by the last
        /// date converted to local time and formatted by DateFormatProvider.
        /// </summary>
        private static string GetOperationsInfo(Int32 operationsNumber, DateTime? lastOperationDate, String operationName) {
            if(operationsNumber <= 0) {
                return $"No {operationName}";
            }

            return String.Format(new DateFormatProvider(), "{0} {1}, last on {2}", operationsNumber, operationName, TimeZoneManager.Instance.GetLocal(lastOperationDate));
        }

        /// <summary>
        /// A null sequence yields null rather than an empty dictionary. Properties whose value is
        /// null or empty are dropped before keying by GUID, and two remaining properties with the
        /// same GUID make ToDictionary throw.
        /// </summary>
        private static IReadOnlyDictionary<BLBaseGUID, String> PrepareDetails(IEnumerable<TPaymentMeansPropertyView> details) {
            return details?
                .Where(property => {
                    return !String.IsNullOrEmpty(property.xmlValidString?.value);
                })
                .ToDictionary(
                    property => TLConverter.GetBaseGUID(property.guid),
                    property => TLConverter.ProcessXmlValidString(property.xmlValidString, false)
            );
        }

        public IReadOnlyDictionary<BLBaseGUID, String> Details { get; }

        public IReadOnlyDictionary<BLBaseGUID, String> HistoricalDetails { get; }

        public String PaymentMeansNumber { get; }

        public String Deposits { get; }

        public String Withdrawals { get; }

        public String Status { get; }

        public String PaymentMeansTypeName { get; }

        public BLBaseGUID PaymentMeansType { get; }

        public BLUser User { get; }
    }
}
