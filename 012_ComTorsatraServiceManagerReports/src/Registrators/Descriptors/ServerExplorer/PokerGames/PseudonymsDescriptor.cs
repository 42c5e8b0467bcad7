namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc/>
    public class PseudonymsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc/>
        public override string Title => "Pseudonyms";

        /// <inheritdoc/>
        public override MethodId LoadingMethodId => MethodIdCM.GET_PSEUDONYMS;

        /// <inheritdoc/>
        public override Type TargetObjectType => typeof(BLPseudonym);

        /// <inheritdoc/>
        public override Type FilterReportType => typeof(BLPseudonymsFilter);

        /// <inheritdoc/>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Pseudonyms list (Server Explorer)");

        /// <inheritdoc/>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new DeletePseudonymsAction()
        };
    }
}
