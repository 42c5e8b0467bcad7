namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <inheritdoc />
    public class RakeStructureDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        /// <inheritdoc />
        public override string Title => "Poker rake structures";

        /// <inheritdoc />
        public override MethodId LoadingMethodId => MethodIdCM.GET_RAKE_STRUCTURE_FILTERED_LIST;

        /// <inheritdoc />
        public override Type TargetObjectType => typeof(BLRakeStructureListItem);

        /// <inheritdoc />
        public override Type FilterReportType => typeof(BLRakeStructureFilter);

        /// <inheritdoc />
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker rake structures");

        /// <inheritdoc />
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ViewRakeStructureAction(),
            new EditRakeStructureAction(),
        };

        /// <inheritdoc />
        public override Type DefaultActionType => typeof(ViewRakeStructureAction);
    }
}
