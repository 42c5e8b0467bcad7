/*
 * Opens the product window for the one selected object, handing its GUID and server to
 * ProductActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    public class EditProductAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "Edit product"; }
        }

        public override string GetCaption()
        {
            return "Edit product";
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast requires the selected object's Guid to be a BLBaseGUID and throws
            // otherwise.
            new ProductActionLogic((BLBaseGUID)selectedObject.Guid, selectedObject.Server).Call();
        }
    }
}
