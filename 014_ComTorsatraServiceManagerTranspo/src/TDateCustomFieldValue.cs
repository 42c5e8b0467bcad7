/*
 * Date custom field value whose DateTime? value can be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDateCustomFieldValue : TCustomFieldValue
    {
        public System.DateTime? value;
    }
}
