/*
 * Enum custom field value as a non-nullable int, so it is 0 when not set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TEnumCustomFieldValue : TCustomFieldValue
    {
        public int value;
    }
}
