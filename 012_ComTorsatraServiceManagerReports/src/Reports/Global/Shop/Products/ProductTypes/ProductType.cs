/*
 * Product kinds whose attribute numbers match their implicit values: Clc 0 and Dia 1.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes
{    
    public enum ProductType
    {
        [EnumDescription("Shop ProductType Clc", 0)]
        Clc,

        [EnumDescription("Shop ProductType Dia",1)]
        Dia
    }
}
