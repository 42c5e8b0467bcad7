/*
 * Turns an array of transport custom field values into a dictionary keyed by each value's GUID,
 * wrapping boolean and enum transports in their matching types and skipping every other kind. When
 * CollectionUtils.IsEmpty reports the array empty, Values gets an empty dictionary rather than
 * staying null.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    class BLCustomFieldValues
    {
        readonly IDictionary<BLBaseGUID, BLCustomFieldValue> values;

        public BLCustomFieldValues(TCustomFieldValue[] tValues)
        {
            if (!CollectionUtils.IsEmpty(tValues))
            {
                values = new Dictionary<BLBaseGUID, BLCustomFieldValue>(tValues.Length);
                foreach (var transport in tValues)
                {
                    BLCustomFieldValue _value;
                    switch (transport)
                    {
                        case TBooleanCustomFieldValue booleanCustomField:
                            _value = new BLBooleanCustomFieldValue(booleanCustomField);
                            break;
                        case TEnumCustomFieldValue enumCustomField:
                            _value = new BLEnumCustomFieldValue(enumCustomField);
                            break;
                        default:
                            // Unrecognised transport types are dropped silently, so the dictionary
                            // can hold fewer entries than the array, e.g. three transports with
                            // one unknown kind give two entries.
                            continue;
                    }

                    // Dictionary.Add throws if two values carry equal GUIDs; duplicates are not
                    // merged or overwritten.
                    values.Add(_value.Guid, _value);
                }

                // Returning here keeps the fallback below from replacing the filled dictionary.
                return;
            }

            values = new Dictionary<BLBaseGUID, BLCustomFieldValue>();
        }

        public IDictionary<BLBaseGUID, BLCustomFieldValue> Values { get { return values; } }
    }

}
