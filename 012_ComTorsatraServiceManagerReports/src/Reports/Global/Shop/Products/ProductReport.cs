/*
 * Row of the products list report, built from a TProductListItem transport. Its string properties
 * are display text for the list. Status and Purchases carry the values that the activate, disable
 * and delete actions filter on.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    [ClassVersion("1.0")]
    internal class ProductReport : BLReportBase
    {
        public ProductReport()
        {
        }

        public ProductReport(IServer server) : base(server)
        {
        }

        public ProductReport(TProductListItem transport, IServer server) : base(transport, server)
        {
            // A deleted row returns here, so every property below keeps its default: null strings,
            // zero purchases and the default ProductStatus.
            if (StatusState == ObjectStatus.Deleted)
            {
                return;
            }

            Faces = StringUtils.GetCommaSeparatedString(transport.faces);
            Product = ProductPropertiesTransportConverter.Create(transport.productProperties).GetDescription(SessionData);
            Price = PriceGeneralPropertiesExtension.GetDescription(PricePropertiesTransportConverter.Create(transport.priceProperties), SessionData);
            Purchases = transport.purchases;
            // StatusName is the dictionary text for the transport status. Status converts the same
            // status value to the enum through the server's product status ids.
            StatusName = TLConverter.GetDictionaryValueByKey("DYID_PRODUCT_STATUS", transport.status, server);

            var productStatusIds = new ProductStatusEnumConverter(Constants.ProductStatusIds);
            Status = productStatusIds.CreateEnum(transport.status);
        }

        [CommonCategory]
        public string Faces { get; }

        [CommonCategory]
        public string Product { get; }

        [CommonCategory]
        public string Price { get; }

        [CommonCategory]
        public int Purchases { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string StatusName { get; }

        /// <summary>
        /// Not in the common category and not in the order list; the activate and disable actions
        /// read it to choose which rows qualify.
        /// </summary>
        public ProductStatus Status { get; }

        public override string GetCaption()
        {
            return "Products list";
        }

        public override string[] GetOrderProperties()
        {
            // Names come from nameof, so renaming a property keeps this list in step. Status is
            // left out of it.
            return new[] { nameof(Faces), nameof(Product), nameof(Price), nameof(Purchases), nameof(StatusName) };
        }
    }
}
