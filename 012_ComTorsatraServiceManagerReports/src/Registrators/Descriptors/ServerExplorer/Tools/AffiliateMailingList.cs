/*
 * Describes the affiliate mailing list report. It loads BLWmMailingListRecord rows through
 * GET_WM_MAILING_LIST, filtered by BLAffiliateMailingListFilter. Beyond the usual descriptor
 * members, it also names a list type and a report context type. Its actions send mail to
 * affiliates and reuse the player mailing list selection actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Player = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
 public class AffiliateMailingList : ReportDescriptor, ITreeConfigReportItem
 {
  public override string Title
  {
   get { return "Affiliate mailing list"; }
  }

  /// <summary>
  /// The only descriptor in these files that overrides ListType. It names BLWmMailingList as the
  /// list type, while TargetObjectType names the record type BLWmMailingListRecord.
  /// </summary>
  public override Type ListType
  {
   get { return typeof(BLWmMailingList); }
  }

  public override MethodId LoadingMethodId
  {
   get { return MethodIdCM.GET_WM_MAILING_LIST; }
  }

  public override Type TargetObjectType
  {
   get { return typeof(BLWmMailingListRecord); }
  }

  public override Type FilterReportType
  {
   get { return typeof(BLAffiliateMailingListFilter); }
  }

  public override PermissionsInfo PermissionsInfo
  {
   get { return new PermissionsInfo("Affiliate mailing list"); }
  }

  /// <summary>
  /// MailingListReportContext comes from the shared Users.Common.MailingList namespace imported
  /// above.
  /// </summary>
  public override Type ReportContexType
  {
   get { return typeof(MailingListReportContext); }
  }

  /// <summary>
  /// OpenExplorerAction is not one of the entries in ActionTree, so the default action is set apart
  /// from the listed actions.
  /// </summary>
  public override Type DefaultActionType
  {
   get { return typeof(OpenExplorerAction); }
  }

  public override IList<ITreeConfigActionItem> ActionTree
  {
   get
   {
    // After the send-mail action, seven selection actions are taken from the player mailing list
    // namespace through the Player alias declared at the top. They fall into two groups: check,
    // uncheck and invert the selection, then page-level and all-rows check and uncheck.
    return new ITreeConfigActionItem[]
    {
     new SendMailToAffiliatesAction(),
     new ActionSeparator(),
     new Player.Tools.PlayerMailingList.CheckSelectionAction(),
     new Player.Tools.PlayerMailingList.UncheckSelectionAction(),
     new Player.Tools.PlayerMailingList.InvertSelectionAction(),
     new ActionSeparator(),
     new Player.Tools.PlayerMailingList.CheckPageSelectionAction(),
     new Player.Tools.PlayerMailingList.UncheckPageSelectionAction(),
     new Player.Tools.PlayerMailingList.CheckAllSelectionAction(),
     new Player.Tools.PlayerMailingList.UncheckAllSelectionAction()
    };
   }
  }
 }

}
