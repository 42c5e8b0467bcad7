/*
 * A report row type for deposit page settings that shows the face and its payment systems. The
 * transport constructor turns the row's payment system ids into names through the session's
 * payment system lookup. It joins them into one display string. GetOrderProperties fixes the order
 * in which the two columns appear.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    [ClassVersion("1.0")]
    public class DepositPageSettingsReport : BLReportBase
    {
        public DepositPageSettingsReport()
        {
        }

        public DepositPageSettingsReport(IServer server) : base(server)
        {
        }

        public DepositPageSettingsReport(TDepositPageSettingsReportRow transport, IServer server)
            : base(transport, server)
        {
            Face = transport.face;
            var paymentSystemsIds = TLConverterBase.GetGUIDsList(transport.paymentSystems);
            // Each id is looked up in SessionData.PaymentSystems when string.Join enumerates. For
            // example, two ids named Alpha and Beta give "Alpha, Beta", and no ids give an empty
            // string.
            var paymentSystemsNames = paymentSystemsIds.Select(id => SessionData.PaymentSystems[id].Name);
            PaymentSystems = string.Join(", ", paymentSystemsNames);
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Payment systems")]
        public string PaymentSystems { get; }

        public override string GetCaption()
        {
            return "Deposit page settings";
        }

        /// <summary>
        /// Column order: Face first, then Payment systems.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Face),
                nameof(PaymentSystems)
            };
        }
    }
}
