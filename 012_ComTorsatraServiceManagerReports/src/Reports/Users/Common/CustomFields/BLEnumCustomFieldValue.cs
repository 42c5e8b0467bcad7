/*
 * Wraps an enum custom field whose transport holds an integer value, stored as a GUID built from 0
 * and that integer; converting back reads the GUID's Low part and turns it into an Int32 with
 * Convert.ToInt32.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    class BLEnumCustomFieldValue : BLCustomFieldValue
    {
        readonly BLBaseGUID value;

        public BLEnumCustomFieldValue(TEnumCustomFieldValue transport) : base(transport) { value = new BLBaseGUID(0, transport.value); }

        protected override TCustomFieldValue ConverToTransport()
        {
            return new TEnumCustomFieldValue { value = Convert.ToInt32(value.Low) };
        }

        public BLBaseGUID Value { get { return value; } }
    }
}
