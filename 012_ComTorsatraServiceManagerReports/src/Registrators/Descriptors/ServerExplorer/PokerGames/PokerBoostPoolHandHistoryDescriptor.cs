/*
 * Sets up the boost-pool hands-history report by overriding ReportDescriptor properties with fixed
 * values: a title, a MethodIdCM loading id, row and filter types, a permission name, a default
 * action, a grid context type and an action list. PokerBoostPoolsHistoryDescriptor creates it as
 * its one ReportTree child, and PokerGamesFolder does not list it itself, so it appears under that
 * history report.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerBoostPoolHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Hands history"; }
        }

        /// <summary>
        /// Same MethodIdCM value as PokerHandHistoryDescriptor. The two differ in TargetObjectType,
        /// FilterReportType and permission text, so those types are what separate boost-pool hands
        /// from table hands here.
        /// </summary>
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_HANDS_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (BoostPoolPokerHandReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof (PokerBoostPoolHandReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // A new PermissionsInfo is built on every read. Its text differs from
            // PokerHandHistoryDescriptor's even though both titles read "Hands history".
            get { return new PermissionsInfo("Poker hands history for boost pools history (Server Explorer)"); }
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
                // A new array is built on every read, so one caller's changes never reach another.
                // Because it is an array, Add or Remove through IList throws
                // NotSupportedException. ViewDetailedHandHistory comes first and is also the
                // DefaultActionType.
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
