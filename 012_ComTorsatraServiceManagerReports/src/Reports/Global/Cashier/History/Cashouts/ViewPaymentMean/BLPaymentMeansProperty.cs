/*
 * An immutable pair of a property type GUID and its string value, which CreateTransport turns into
 * a TPaymentMeansProperty by preparing both fields through TLConverter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    public class BLPaymentMeansProperty : ITransportable<TPaymentMeansProperty> {
        public BLPaymentMeansProperty(BLBaseGUID type, string value) {
            Type = type;
            Value = value;
        }

        /// <summary>
        /// Builds a new transport on every call and leaves the object's own state unchanged.
        /// </summary>
        public TPaymentMeansProperty CreateTransport() {
            TPaymentMeansProperty transport = new TPaymentMeansProperty();
            transport.guid = TLConverter.PrepareGuid(Type);
            transport.value = TLConverter.PrepareString(Value);
            return transport;
        }

        public BLBaseGUID Type { get; }

        public string Value { get; }
    }
}
