/*
 * Custom field value variant whose value is a plain string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TStringCustomFieldValue : TCustomFieldValue
    {
        public string value;
    }
}
