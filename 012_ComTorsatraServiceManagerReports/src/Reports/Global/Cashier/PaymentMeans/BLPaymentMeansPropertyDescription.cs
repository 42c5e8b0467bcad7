/*
 * Describes one payment-means property as the server delivers it: label, category, type,
 * identifier and nested constraints. GUID fields are converted to BLBaseGUID here and back with
 * PrepareGuid in CreateTransport. The base action logic turns these descriptions into
 * ListItemProperty entries for the form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    public class BLPaymentMeansPropertyDescription : ITransportable<TPaymentMeansPropertyDescription>
    {
        public BLPaymentMeansPropertyDescription(TPaymentMeansPropertyDescription transport, IServer server)
        {
            Label = TLConverter.PrepareString(transport.label);
            Category = TLConverterBase.GetBaseGUID(transport.propertyCategory);
            Type = TLConverterBase.GetBaseGUID(transport.propertyType);
            Id = TLConverterBase.GetBaseGUID(transport.guid);
            // Constraints are built at once from the nested transport, so each description holds
            // its own constraints object, converted by the same string rules.
            Constraints = new BLPaymentMeansPropertyConstraints(transport.constraints, server);
        }

        public BLPaymentMeansPropertyConstraints Constraints { get; }

        public BLBaseGUID Category { get; }

        public BLBaseGUID Type { get; }

        public string Label { get; }

        public BLBaseGUID Id { get; }

        public TPaymentMeansPropertyDescription CreateTransport()
        {
            return new TPaymentMeansPropertyDescription
            {
                propertyCategory= TLConverter.PrepareGuid(Category),
                propertyType = TLConverter.PrepareGuid(Type),
                label = TLConverter.PrepareString(Label),
                constraints = Constraints.CreateTransport()
            };
        }
    }
}
