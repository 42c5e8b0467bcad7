/*
 * Describes the shop products list. It loads ProductReport rows through GET_PRODUCTS_LIST,
 * filtered by ProductReportFilter. It lists edit, activate, disable and delete actions, with edit
 * as the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop
{
 public class ProductListDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Products list"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_PRODUCTS_LIST; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(ProductReport); }
  }

  public override Type FilterReportType
  {
   get { return typeof(ProductReportFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Products list"); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    // Unlike its sibling descriptors, this getter builds a List rather than an array, so the
    // returned collection can be added to. It is still rebuilt on every read, so such additions do
    // not carry over.
    return new List<ITreeConfigActionItem>
        {
            new EditProductAction(),
            new ActivateProductAction(),
            new DisableProductAction(),
            new DeleteProductAction()
        };
   }
  }



  /// <summary>
  /// EditProductAction is also the first entry in ActionTree.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(EditProductAction); }
  }
 }
}
