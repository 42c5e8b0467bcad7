/*
 * Product statuses whose attribute number differs from the implicit value: Active is 0 but carries
 * 1, and Disabled is 1 but carries 0.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    public enum ProductStatus
    {
        [EnumDescription("Shop status Active", 1)]
        Active,
        [EnumDescription("Shop status Disabled", 0)]
        Disabled,
    }
}
