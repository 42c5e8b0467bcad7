/*
 * Filter for the clan balance report. It sends a TAccountingFilter fixed to the one wallet type
 * that carries the Clans attribute, and the inherited InitFilter fills the remaining fields. The
 * report period is the only property offered for display.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting
{
    [ClassVersion("1.1"), Serializable]
    internal class AccClansBalanceReportFilter : AccountingFilter
    {
        protected AccClansBalanceReportFilter(IServer server) :
            base(server) { }

        protected AccClansBalanceReportFilter(SerializationInfo si, StreamingContext ctx) :
            base(si, ctx) { }

        protected AccClansBalanceReportFilter() { }

        public override object GetTransport()
        {
            // Single() throws if the session cache holds zero wallet types with the Clans
            // attribute, or more than one. The call fails rather than picking one.
            var walletId = SessionDataCache.Instance[Server].GetWalletTypes(WalletAttribute.Clans).Values.Single().Guid;

            var filter = new TAccountingFilter()
            {
                wallet = TLConverter.PrepareGuid(walletId),
            };
            // The wallet is set before the inherited InitFilter runs on the same object.
            InitFilter(filter);

            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new[] {
                nameof(ReportPeriodWithTime),
            };
        }
    }
}
