/*
 * Specializes the generic list-of-objects WPF converter for CurrencyCode elements.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Common.Currencies
{
    public class CurrencyCodeToGenericListConverter : ListOfObjectToGenericListConverter<CurrencyCode>
    {
    }
}
