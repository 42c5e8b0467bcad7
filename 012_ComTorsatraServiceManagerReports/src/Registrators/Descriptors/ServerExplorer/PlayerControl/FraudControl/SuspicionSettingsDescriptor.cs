/*
 * Registers suspicion settings as a card-style report with a hidden empty filter, loaded through
 * GET_SUSPICION_SETTINGS into BLSuspicionSettings objects. EditSuspicionSettingsAction is both the
 * sole entry of ActionTree and the default action. Unlike the other descriptors shown here, it
 * also sets a full reload on changed objects, a documentation page and a LayoutReportGridContext
 * report context.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class SuspicionSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Suspicion settings";

        public override bool IsShowAsCard => true;

        public override bool FullReloadByChangedObjects => true;

        public override MethodId LoadingMethodId => MethodIdCM.GET_SUSPICION_SETTINGS;

        public override bool VisibleFilter => false;

        public override Type TargetObjectType => typeof(BLSuspicionSettings);

        public override Type FilterReportType => typeof(BLEmptyFilter);

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_SUSPICION_SETTINGS;

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Suspicion settings");

        public override Type ReportContexType => typeof(LayoutReportGridContext);

        /// <summary>
        /// Uses an unsized array initializer, so adding an action needs no count change; a new
        /// array is created on each read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditSuspicionSettingsAction(),
        };

        public override Type DefaultActionType => typeof(EditSuspicionSettingsAction);
    }
}
