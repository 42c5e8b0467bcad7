/*
 * Validation rules for a property: a mandatory flag, optional minimum and maximum length, a regexp
 * and an error text.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansPropertyConstraints : TBaseTransportObject
    {
        public string? errorText;
        public bool mandatory;
        public int? maxLength;
        public int? minLength;
        public string? regexp;
    }

}
