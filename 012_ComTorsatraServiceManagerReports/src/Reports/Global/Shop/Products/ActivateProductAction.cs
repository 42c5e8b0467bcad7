/*
 * Action that switches selected disabled products to active through ShopRepository. It differs
 * from DisableProductAction only in its status filter and target status.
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
    internal class ActivateProductAction : SimpleReportAction<ProductReport>
    {
        protected override string Permission
        {
            get { return "Activate product"; }
        }

        public override string GetCaption()
        {
            return "Activate product";
        }

        protected override IReadOnlyList<ProductReport> GetExecutableObjects(
            IEnumerable<ProductReport> objects, IServer server)
        {
            // Only products whose Status is Disabled qualify, so products that are already active
            // are left out of the returned list.
            return objects.Where(product => product.Status == ProductStatus.Disabled).ToList();
        }

        protected override string GetSingleMessage(ProductReport singleObject)
        {
            return "Activate product?";
        }

        protected override string GetMultiMessage(IReadOnlyList<ProductReport> objects)
        {
            // The count comes from the list passed in; for example, 3 qualifying products give
            // "Activate 3 selected products?".
            return $"Activate {objects.Count} selected products?";
        }

        protected override Task Execute(IReadOnlyList<ProductReport> objects, IServer server)
        {
            var bean = new ShopRepository(server);
            // Sends one status update covering every id and returns the service task without
            // awaiting it.
            return bean.UpdateProductStatus(objects.GetIdList(), ProductStatus.Active);
        }
    }
}
