/*
 * Lookup data built by ProductActionLogic for ProductViewModel: face names grouped by domain, and
 * display names keyed by product type and by price type.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    internal struct ProductData
    {
        public IReadOnlyDictionary<string, IReadOnlyList<string>> FacesByDomains { get; set; }

        public IReadOnlyDictionary<ProductType, string> ProductTypeNames { get; set; }

        public IReadOnlyDictionary<PriceType, string> PriceTypeNames { get; set; }
    }
}
