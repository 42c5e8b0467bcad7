/*
 * Empty base from which the boolean, date and enum custom field values derive.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCustomFieldValue : TIdentifiableTransportObject
    {
    }
}
