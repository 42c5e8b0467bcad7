/*
 * Holds the validation rules for one payment-means property. These are optional minimum and
 * maximum lengths, a regular expression, a mandatory flag and an error text. They are read once
 * from a transport object and written back into a new one by CreateTransport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    public class BLPaymentMeansPropertyConstraints : ITransportable<TPaymentMeansPropertyConstraints>
    {
        public BLPaymentMeansPropertyConstraints(TPaymentMeansPropertyConstraints transport, IServer server)
        {
            // Both text fields pass through TLConverter.PrepareString here, and again in
            // CreateTransport.
            ErrorText = TLConverter.PrepareString(transport.errorText);
            Regexp = TLConverter.PrepareString(transport.regexp);
            Mandatory = transport.mandatory;
            MaxLength = transport.maxLength;
            MinLength = transport.minLength;
        }

        /// <summary>
        /// Null means no limit is set, and the nullable value is copied unchanged to and from the
        /// transport.
        /// </summary>
        public int? MaxLength { get; }

        public int? MinLength { get; }

        public string Regexp { get; }

        public bool Mandatory { get; }

        public string ErrorText { get; }

        public TPaymentMeansPropertyConstraints CreateTransport()
        {
            return new TPaymentMeansPropertyConstraints
            {
                minLength = MinLength,
                maxLength = MaxLength,
                mandatory = Mandatory,
                regexp = TLConverter.PrepareString(Regexp),
                errorText = TLConverter.PrepareString(ErrorText)
            };
        }
    }
}
