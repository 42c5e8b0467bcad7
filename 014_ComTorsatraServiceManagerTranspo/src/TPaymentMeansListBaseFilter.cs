/*
 * Shared base for payment-means list filters: number, status and type arrays, a last-deposit date
 * range, and paired has and no flags for deposits and withdrawals.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansListBaseFilter : TBaseFilter
    {
        public bool hasDeposits;
        public bool hasWithdrawals;
        public TDateRange? lastDeposit;
        public bool noDeposits;
        public bool noWithdrawals;
        public string? pmNumber;
        public TGuid[]? status;
        public TGuid[]? type;
    }
}
