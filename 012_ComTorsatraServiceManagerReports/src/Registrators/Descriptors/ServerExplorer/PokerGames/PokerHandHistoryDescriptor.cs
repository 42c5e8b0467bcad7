/*
 * Sets up the hands-history report that PokerTablesHistoryDescriptor returns as its one ReportTree
 * child. It is the table counterpart of PokerBoostPoolHandHistoryDescriptor, with the same title,
 * loading id, default action, grid context and action list. It differs in using BLPokerHand rows,
 * BLPokerHandFilter and its own permission text.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Hands history"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_HANDS_HISTORY; }
        }

        public override Type TargetObjectType
        {
            // BLPokerHand and BLPokerHandFilter are what set this report apart from the boost-pool
            // hands history, which uses the same GET_POKER_HANDS_HISTORY id.
            get { return typeof (BLPokerHand); }
        }

        public override Type FilterReportType
        {
            get { return typeof (BLPokerHandFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker hands history for tables history (Server Explorer)"); }
        }

        public override Type DefaultActionType
        {
            get { return typeof (ViewDetailedHandHistory); }
        }

        public override Type ReportContexType
        {
            get { return typeof(BandedGridReportContext); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new array is built on each read. Its one separator splits the detailed hand
                // view, which is also the default, from the hand chat history.
                return new ITreeConfigActionItem[]
                {
                    new ViewDetailedHandHistory(),
                    new ActionSeparator(),
                    new ViewTableHandChatHistoryAction()
                };
            }
        }

        #endregion
    }
}
