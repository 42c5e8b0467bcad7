/*
 * Declares an empty class with no members, so instances carry no data beyond their type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class PromoCodeChangedMessage
    {
    }
}
