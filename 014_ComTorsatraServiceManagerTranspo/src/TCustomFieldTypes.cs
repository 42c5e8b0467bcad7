/*
 * Four int fields named after the custom field types: boolean, date, enum and string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCustomFieldTypes : TBaseTransportObject
    {
        public int booleanType;
        public int dateType;
        public int enumType;
        public int stringType;
    }
}
