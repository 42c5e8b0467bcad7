/*
 * Boolean custom field value whose bool? value can also be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBooleanCustomFieldValue : TCustomFieldValue
    {
        public bool? value;
    }
}
