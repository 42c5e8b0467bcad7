/*
 * Server-tree action that opens the product window with no product id, using the server-only
 * ProductActionLogic constructor. EditProductAction passes an id instead.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    internal class CreateProductAction : ServerTreeAction
    {
        protected override string Permission => "Create product";

        public override string GetCaption()
        {
            return "Create product";
        }

        protected override void Execute(IServer server)
        {
            new ProductActionLogic(server).Call();
        }
    }
}
