/*
 * Row of the SMS provider report, built from a transport list item. A missing provider type marks
 * the row as disabled: the name becomes a fixed caption and the statistics stay blank. Otherwise
 * the name comes from the provider-type dictionary and the 30-day totals are formatted into one
 * string. The display attributes and the order list set the grid columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    [ClassVersion("1.0")]
    class SmsProviderReport : BLReportBase
    {
        public SmsProviderReport()
        {
        }

        public SmsProviderReport(IServer server)
            : base(server)
        {
        }

        public SmsProviderReport(TSmsProviderListItem transport, IServer server)
            : base(transport, server)
        {
            NotificationDisabled = transport.type == null;
            
            Name = NotificationDisabled ? "SMS notifications disabled" : TLConverter.GetDictionaryValueByKey("DYID_SMS_PROVIDER_TYPE", transport.type, server);
            Faces = transport.faces;
            // Example: a total of 120 and 3 failed gives "120 total | 3 failed".
            Statistics = NotificationDisabled ? string.Empty : string.Format("{0} total | {1} failed", transport.sendingStatsTotal, transport.sendingStatsFailed);
        }

        public bool NotificationDisabled { get; }

        [CommonCategory]
        [DisplayText("Provider")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Faces")]
        public IReadOnlyList<string> Faces { get; }

        [CommonCategory]
        [DisplayText("30 days stats")]
        public string Statistics { get; }

        public override string GetCaption() => "SMS provider";

        public override string[] GetOrderProperties() => new[]
        {
            nameof(Name),
            nameof(Faces),
            nameof(Statistics)
        };
    }
}
