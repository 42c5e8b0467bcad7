/*
 * Per-face settings of one custom field: title, validator regexp, and min and max lengths that are
 * int? and so can be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCustomFieldFaceSettings : TIdentifiableTransportObject
    {
        public TGuid customFieldId;
        public TGuid customFieldTypeId;
        public string face;
        public int? maxLength;
        public int? minLength;
        public string title;
        public string validatorRegexp;
    }
}
