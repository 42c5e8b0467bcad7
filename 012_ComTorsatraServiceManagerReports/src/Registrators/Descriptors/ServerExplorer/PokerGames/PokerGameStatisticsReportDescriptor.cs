/*
 * Sets up the table statistics by stake report, which PokerGamesFolder places in its Stats and
 * Fraud subfolder. Unlike most descriptors in these files, it overrides neither ActionTree nor
 * DefaultActionType. It adds a WebDocPage and reaches the hands history only through its
 * ReportTree child.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerGameStatisticsReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Table statistics by stake"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_GAME_STATISTICS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (PokerGameStatisticsReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof (PokerGameStatisticsReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Table statistics by stake (Server Explorer)"); }
        }

        public override WebDocPage WebDocPage
        {
            // Returns a constant from WebDocPages. No other descriptor in these files overrides
            // WebDocPage.
            get { return WebDocPages.DOCS_URL_GAMING_STATISTICS_START; }
        }

        public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
        {
            // Builds a new PokerGameStatisticsHandHistoryReportDescriptor on each read. Because
            // the folder does not list that child, this is where it enters the tree.
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new PokerGameStatisticsHandHistoryReportDescriptor()
                };
            }
        }

        #endregion
    }
}
