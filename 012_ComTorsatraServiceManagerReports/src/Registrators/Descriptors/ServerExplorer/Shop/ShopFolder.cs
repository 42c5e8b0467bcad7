/*
 * Declares the "Shop" folder, internal because it has no access modifier, holding the product list
 * and purchases descriptors in that order.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop
{
 class ShopFolder : ReportFolder
 {
  public ShopFolder()
   : base("Shop",
    new ProductListDescriptor(),
    new PurchasesDescriptor())
  { }
 }
}
