/*
 * Holds a nullable boolean custom field value, built either from its transport object or from a
 * value plus GUID, and converts back into a transport object carrying that value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    class BLBooleanCustomFieldValue : BLCustomFieldValue
    {
        readonly bool? value;

        public BLBooleanCustomFieldValue(TBooleanCustomFieldValue transport)
            : base(transport) { value = transport.value; }

        public BLBooleanCustomFieldValue(bool? value, BLBaseGUID guid) :
            base(guid)
        {
            this.value = value;
        }

        public bool? Value { get { return value; } }

        protected override TCustomFieldValue ConverToTransport()
        {
            return new TBooleanCustomFieldValue { value = value };
        }
    }
}
