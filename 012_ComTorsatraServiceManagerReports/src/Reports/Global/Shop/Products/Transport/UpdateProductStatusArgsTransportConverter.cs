/*
 * Extension that turns UpdateProductStatusArgs into its transport form. It maps the ProductStatus
 * enum to the server's GUID with a status converter built from that server's cached constants, and
 * prepares the product ids as a GUID array.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport {
  internal static class UpdateProductStatusArgsTransportConverter {
    public static TUpdateProductStatusArgs ConvertToTransport(this UpdateProductStatusArgs args,
      BizLogic.IServer server) {
      var converter = new ProductStatusEnumConverter(SessionDataCache.Instance[server].Constants
        .ProductStatusIds);
      var id = converter.CreateId(args.Status);
      return new TUpdateProductStatusArgs {
        ids = args.Ids.PrepareGuidArray(),
        status = id.PrepareGuid()
      };
    }
  }
}
