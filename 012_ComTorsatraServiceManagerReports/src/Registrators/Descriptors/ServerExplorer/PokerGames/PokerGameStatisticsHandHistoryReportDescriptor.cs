/*
 * Sets up the hands-history report nested under PokerGameStatisticsReportDescriptor, which creates
 * it as its one ReportTree child; PokerGamesFolder does not list it directly. It shares the "Hands
 * history" title with the other two hand-history descriptors, but it loads through its own
 * MethodIdCM id with its own row and filter types. Its action list adds captcha history for the
 * hand and a player award action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerGameStatisticsHandHistoryReportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Hands history"; }
        }


        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_GAME_STATISTICS_HANDS_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (PokerGameStatisticsHandHistoryReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof (PokerGameStatisticsHandReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Table statistics by stake hands history (Server Explorer)"); }
        }

        public override Type DefaultActionType
        {
            // Also the first ActionTree entry. It differs from the ViewDetailedHandHistory default
            // used by the other two hand-history descriptors.
            get { return typeof(ViewPokerGamesStatisticsHandHistoryAction); }
        }

        public override Type ReportContexType
        {
            // Same BandedGridReportContext as PokerHandHistoryDescriptor and
            // PokerBoostPoolHandHistoryDescriptor. The parent statistics descriptor does not
            // override this property.
            get { return typeof(BandedGridReportContext); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A fresh array is built per read, in four groups split by separators: the hand
                // view, hand chat history, captcha history for the hand, and the multi-player
                // award action last.
                return new ITreeConfigActionItem[]
                {
                    new ViewPokerGamesStatisticsHandHistoryAction(),
                    new ActionSeparator(), 
                    new ViewTableHandChatHistoryAction(),
                    new ActionSeparator(),
                    new ViewCaptchaHistoryPokerHandAction(),
                    new ActionSeparator(),
                    new AwardPlayerMultiAction()
                };
            }
        }

        #endregion
    }
}
