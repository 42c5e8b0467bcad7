/*
 * Registers the advertisements report, whose BLAdvertisement rows load through
 * GET_ADVERTISEMENTS_BY_FILTER under a BLAdvertisementFilter. It offers a single edit action,
 * which is also the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayersChat
{
    public class AdvertisementsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Advertisements";

        public override Type TargetObjectType => typeof(BLAdvertisement);

        public override Type FilterReportType => typeof(BLAdvertisementFilter);

        public override MethodId LoadingMethodId => MethodIdCM.GET_ADVERTISEMENTS_BY_FILTER;

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Advertisements");

        /// <summary>
        /// Each read returns a fresh one-element array. An IList backed by an array cannot grow, so
        /// adding an action means editing this initializer.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new EditAdvertisementsAction()
            };

        /// <summary>
        /// Matches the type of the only entry in ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(EditAdvertisementsAction);
    }
}
