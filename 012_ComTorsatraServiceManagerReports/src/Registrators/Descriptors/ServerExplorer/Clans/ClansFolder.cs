/*
 * Groups the nine clan descriptors under one folder named Clans by passing them to the
 * ReportFolder constructor. The class adds nothing beyond that constructor.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    public class ClansFolder : ReportFolder
    {
        #region Constructors

        /// <summary>
        /// Each construction creates new descriptor instances. The array order, from general
        /// settings to game sessions, is the order passed to the base. The two hand history
        /// descriptors are not listed here, because ClanTablesHistoryDescriptor and
        /// ClanGameSessionDescriptor return them from ReportTree.
        /// </summary>
        public ClansFolder() : base("Clans",
                                    new ITreeConfigReportItem[] { new GeneralSettingsDescriptor(),
                                                                  new ClansListDescriptor(),
                                                                  new JoiningRequestServerDescriptor(),
                                                                  new MemberServerDescriptor(),
                                                                  new ClanTransferDescriptor(),
                                                                  new ClanAdjustmentsDescriptor(),
                                                                  new ClanGameTemplatesDescriptor(),
                                                                  new ClanTablesHistoryDescriptor(),
                                                                  new ClanGameSessionDescriptor()})
        { }

        #endregion Constructors
    }
}
