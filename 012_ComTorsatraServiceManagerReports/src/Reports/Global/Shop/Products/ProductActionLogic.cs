/*
 * Gathers the lookup data the product window needs and opens that window, either with no id or
 * with the given product id. It reads the cached session data for the server and builds the faces
 * grouped by domain, plus the product type and price type names. It bundles these into ProductData
 * and passes that, together with a new ShopRepository, to ProductViewModel.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    internal class ProductActionLogic
    {
        private readonly BLBaseGUID productId;
        private readonly IServer server;

        /// <summary>
        /// Leaves productId at its default value; CreateProductAction uses this constructor.
        /// </summary>
        public ProductActionLogic(IServer server)
        {
            this.server = server;
        }

        public ProductActionLogic(BLBaseGUID productId, IServer server)
        {
            this.productId = productId;
            this.server = server;
        }

        public void Call()
        {
            var sessionData = SessionDataCache.Instance[server];
            var shopFeature = new Feature(FeatureKeys.SHOP);
            // Keeps only the faces for which the shop feature is on, groups them by domain and
            // maps each domain to its face names. For example, faces X and Y in domain D give D ->
            // [X, Y].
            var facesByDomains = sessionData.FacesDictionary.Values
                .Where(face => FeatureManager.Instance.HasFeature(shopFeature, server, face.Name))
                .GroupBy(face => face.Domain)
                .ToDictionary(group => group.Key, group => (IReadOnlyList<string>)group.Select(face => face.Name).ToList());

            var constants = sessionData.Constants;
            var serverDictionaries  = AllDictionaries.Instance.GetDictionaries(server);
            // The dictionary entries come from the server; the converters re-key them by
            // ProductType and PriceType using the id sets in the session constants.
            var productTypeConverter = new ProductTypeEnumConverter(constants.ProductTypeIds);
            var productTypeNames = productTypeConverter.ConvertDictionary(serverDictionaries.GetDictionary("DYID_PRODUCT_TYPE"));
            var priceTypeConverter = new PriceTypeEnumConverter(constants.PriceTypeIds);
            var priceTypesNames = priceTypeConverter.ConvertDictionary(serverDictionaries.GetDictionary("DYID_PRICE_TYPE"));

            var productData = new ProductData
            {
                FacesByDomains = facesByDomains,
                ProductTypeNames = productTypeNames,
                PriceTypeNames = priceTypesNames
            };
            var viewModel = new ProductViewModel(productId, new ShopRepository(server), productData);

            var window = new ProductWindow(viewModel);
            window.Show();
        }
    }
}
