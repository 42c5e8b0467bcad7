/*
 * Describes the wallet settings report, which GET_WALLET_EXCHANGE_SETTINGS loads into
 * BLWalletSettings and which is shown as a card with no visible filter. Beyond the common members
 * it sets a documentation page and a report context type. It offers one edit action, which is also
 * the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.Helpers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
  public class WalletExchangeSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
  {
    public override string Title => "Wallet settings";

    /// <summary>
    /// Shown as a card, as the free money games report also is. The list-style descriptors leave
    /// this at the base value.
    /// </summary>
    public override bool IsShowAsCard => true;

    public override bool FullReloadByChangedObjects => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_WALLET_EXCHANGE_SETTINGS;

    public override bool VisibleFilter => false;

    public override Type TargetObjectType => typeof(BLWalletSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Wallet settings");

    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CASHIER_WALLET_SETTINGS_START;

    /// <summary>
    /// LayoutReportGridContext replaces the base context type. No other descriptor in this set
    /// overrides ReportContexType.
    /// </summary>
    public override Type ReportContexType => typeof(LayoutReportGridContext);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
      {
        new EditWalletSettingsAction()
      };

    public override Type DefaultActionType => typeof(EditWalletSettingsAction);
  }
}
