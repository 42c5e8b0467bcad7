/*
 * Editable product model whose id goes to the Entity base. Its settable properties hold the faces,
 * the price and product settings, their types and the status, which ShopRepository.SetProduct
 * converts to transport form.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    public class Product : Entity
    {
        public Product(BLBaseGUID id) : base(id)
        {
        }

        public IReadOnlyList<string> Faces { get; set; }

        public PriceGeneralProperties PriceProperties { get; set; }

        public PriceType PriceType { get; set; }

        public ProductGeneralProperties ProductProperties { get; set; }

        public ProductType ProductType { get; set; }

        public ProductStatus Status { get; set; }
    }
}
