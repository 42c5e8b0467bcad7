/*
 * Action that deletes selected products through ShopRepository in a single request, limited to
 * products that have no purchases.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    internal class DeleteProductAction : SimpleReportAction<ProductReport>
    {
        protected override string Permission
        {
            get { return "Delete product"; }
        }

        public override string GetCaption()
        {
            return "Delete product";
        }

        protected override IReadOnlyList<ProductReport> GetExecutableObjects(
            IEnumerable<ProductReport> objects, IServer server)
        {
            // Any product with at least one purchase is excluded. A selection of 5 products in
            // which 2 were purchased yields only the other 3 here.
            return objects.Where(product => product.Purchases == 0).ToList();
        }

        protected override string GetSingleMessage(ProductReport singleObject)
        {
            return "Delete product?";
        }

        protected override string GetMultiMessage(IReadOnlyList<ProductReport> objects)
        {
            // The count is taken from the filtered list passed in, not from the raw selection.
            return $"Delete {objects.Count} selected products?";
        }

        protected override Task Execute(IReadOnlyList<ProductReport> objects, IServer server)
        {
            var bean = new ShopRepository(server);
            // All ids go in a single DeleteProducts request, and the returned task is not awaited
            // here.
            return bean.DeleteProducts(objects.GetIdList());
        }
    }
}
