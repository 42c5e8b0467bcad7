/*
 * Binds the generic list converter to PromoUsageType, giving a non-generic converter type that
 * XAML can reference.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Converters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
internal class PromoUsageTypeToGenericListConverter : ListOfObjectToGenericListConverter<PromoUsageType>
{
}
}
