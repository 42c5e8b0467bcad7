/*
 * Empty message with no data. It is sent when an alias's delete mark is toggled.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    internal class AliasMarkChanged
    {
        public AliasMarkChanged()
        {
        }
    }
}
