/*
 * Translates products between the transport-layer TProduct and the Product model, in both
 * directions. Both paths fetch the cached session constants for the given server and build fresh
 * price-type, product-type and status converters from them, because those enums travel as server
 * GUIDs. Nested price and product properties go through their own extension converters. Reading
 * happens in the constructor, which exposes the result through Product; writing is the static
 * ConvertToTransport.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport {
  public class ProductTransportConverter {
    public ProductTransportConverter(TProduct product, IServer server) {
      Product = Create(product, server);
    }

    public Product Product { get; }

    private static Product Create(TProduct product, IServer server) {
      // The id tables come from this server's session cache entry, so each server's own GUID
      // mapping is used for the conversion.
      var serverConstants = SessionDataCache.Instance[server].Constants;
      var priceTypeConverter = new PriceTypes.PriceTypeEnumConverter(serverConstants.PriceTypeIds);
      var productTypeConverter =
        new ProductTypes.ProductTypeEnumConverter(serverConstants.ProductTypeIds);
      var productStatusConverter = new ProductStatusEnumConverter(serverConstants.ProductStatusIds);

      // Each GUID field is turned back into its enum by the matching converter. The properties'
      // Create dispatches on the transport subtype and throws TorsatraException for an unknown
      // one.
      return new Product(TLConverterBase.GetBaseGUID(product.guid)) {
        Faces = product.faces,
        PriceProperties = product.priceProperties.Create(),
        PriceType = priceTypeConverter.CreateEnum(product.priceType),
        ProductProperties = product.productProperties.Create(),
        ProductType = productTypeConverter.CreateEnum(product.productType),
        Status = productStatusConverter.CreateEnum(product.status)
      };
    }

    public static TProduct ConvertToTransport(Product product, IServer server) {
      var serverConstants = SessionDataCache.Instance[server].Constants;
      var priceTypeConverter = new PriceTypes.PriceTypeEnumConverter(serverConstants.PriceTypeIds);
      var productTypeConverter =
        new ProductTypes.ProductTypeEnumConverter(serverConstants.ProductTypeIds);
      var productStatusConverter = new ProductStatusEnumConverter(serverConstants.ProductStatusIds);

      // Mirrors Create: each enum becomes an id through CreateId and is then prepared with
      // PrepareGuid, and Faces is copied into an array.
      return new TProduct {
        guid = product.Id.PrepareGuid(),
        faces = product.Faces.ToArray(),
        priceProperties = product.PriceProperties.ConvertToTransport(),
        priceType = priceTypeConverter.CreateId(product.PriceType).PrepareGuid(),
        productProperties = product.ProductProperties.ConvertToTransport(),
        productType = productTypeConverter.CreateId(product.ProductType).PrepareGuid(),
        status = productStatusConverter.CreateId(product.Status).PrepareGuid()
      };
    }
  }
}
