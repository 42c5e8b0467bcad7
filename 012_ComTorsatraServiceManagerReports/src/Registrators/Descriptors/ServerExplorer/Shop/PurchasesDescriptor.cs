/*
 * Describes the shop purchases report. It uses PurchaseReport rows with PurchaseReportServerFilter
 * and a Server Explorer permission name. It declares no actions and no default action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop
{
 public class PurchasesDescriptor : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Purchases"; }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_PURCHASES_LIST; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(PurchaseReport); }
  }

  public override Type FilterReportType
  {
   get { return typeof(PurchaseReportServerFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   // A new PermissionsInfo is created on each read.
   get { return new PermissionsInfo("Purchases list (Server Explorer)"); }
  }
 }
}
