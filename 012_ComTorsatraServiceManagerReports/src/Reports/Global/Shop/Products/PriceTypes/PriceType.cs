/*
 * Lists the kinds of product price, each with a resource key and a number.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes
{
    /// <summary>
    /// The attribute numbers 10, 20 and 30 are not the members' own values, which are implicit 0, 1
    /// and 2; Dia, for example, is 0 as an enum value but carries 10.
    /// </summary>
    public enum PriceType
    {
        [EnumDescription("ProductPricetype_Dia", 10)]
        Dia,

        [EnumDescription("ProductPricetype_AppStore", 20)]
        AppStore,

        [EnumDescription("ProductPricetype_GooglePlay", 30)]
        PlayStore,
    }
}
