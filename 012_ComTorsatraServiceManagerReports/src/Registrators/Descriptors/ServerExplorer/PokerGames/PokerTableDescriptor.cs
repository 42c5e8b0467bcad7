/*
 * Sets up the "Poker tables" report, the first entry in the Settings subfolder of
 * PokerGamesFolder. Its loading id, permission text and most of its actions refer to table groups,
 * while the title says tables.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerTableDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Poker tables"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_TABLE_GROUP_LIST; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (PokerTableReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof (PokerTableReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker table groups"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A fresh array is built per read, in four groups split by separators: open,
                // enable and disable, clone, and tag editing. OpenPokerTableGroupAction also
                // appears in PokerTablesHistoryDescriptor's list.
                return new ITreeConfigActionItem[]
                {
                    new OpenPokerTableGroupAction(),
                    new ActionSeparator(), 
                    new EnablePokerTableGroup(), 
                    new DisablePokerTableGroup(), 
                    new ActionSeparator(), 
                    new ClonePokerTableGroupAction(),
                    new ActionSeparator(),
                    new EditPokerTableGroupTagsAction()
                };
            }
        }

        public override Type DefaultActionType
        {
            // The default is OpenPokerAction, a type that does not appear in ActionTree.
            get { return typeof(OpenPokerAction); }
        }

        #endregion
    }
}
