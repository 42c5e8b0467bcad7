/*
 * Product requests to the server for the shop windows and actions. Each one wraps
 * SimplifiedServiceCall.AsyncCallTask with a method id, its arguments in transport form and the
 * type named for the result. The server field comes from BaseRepository.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop
{
    internal class ShopRepository : BaseRepository
    {
        public ShopRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> SetProduct(Product product)
        {
            var transport = ProductTransportConverter.ConvertToTransport(product, server);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PRODUCT, server, new object[] { transport },
                typeof(ProductReport));
        }

        public async Task<AsyncCallEventArgs> GetProduct(BLBaseGUID id)
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PRODUCT_FOR_EDIT,
                server,
                new object[] { id },
                typeof(ProductTransportConverter));
            // A result that did not load is returned unchanged, so callers can inspect its state
            // themselves.
            if (!result.IsLoaded)
            {
                return result;
            }
            // Each loaded ProductTransportConverter is unwrapped to its Product, and the changed
            // objects, total records and query id are copied over, so Objects holds Product
            // instances. The cast throws if any object is not a ProductTransportConverter.
            return new AsyncCallEventArgs(
                result.Objects.Cast<ProductTransportConverter>().Select(converter => converter.Product).ToList(),
                result.ChangedObjects, result.TotalRecords, result.QueryId);
        }

        public Task<AsyncCallEventArgs> UpdateProductStatus(IReadOnlyCollection<BLBaseGUID> ids, ProductStatus status)
        {
            // The ids and the status travel together in one args object, so a single call updates
            // every listed product.
            var transport = UpdateProductStatusArgsTransportConverter.ConvertToTransport(
                new UpdateProductStatusArgs(ids, status), server);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_PRODUCT_STATUS, server, new object[] { transport },
                typeof(ProductReport));
        }

        public Task<AsyncCallEventArgs> DeleteProducts(IReadOnlyCollection<BLBaseGUID> ids)
        {
            // The ids are sent as one GUID array in a single request.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PRODUCTS, server,
                new object[] { TLConverter.PrepareGuidArray(ids) }, typeof(ProductReport));
        }
    }
}
