/*
 * Sets up the poker level structures list in the Settings subfolder of PokerGamesFolder. It hides
 * the filter, which fits its BLEmptyFilter filter type. It loads through GET_BLIND_STRUCTURE_LIST
 * and offers view and edit actions, with view as the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerLevelsStructuresDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Poker level structures"; }
        }

        /// <summary>
        /// Returning false here goes with the BLEmptyFilter filter type below, so no filter fields
        /// are declared for this list.
        /// </summary>
        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_BLIND_STRUCTURE_LIST; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (PokerLevelsStructureReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof (BLEmptyFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker level structures"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // There is no separator, so the two entries form one group. A fresh array is built
                // on each read.
                return new ITreeConfigActionItem[]
                {
                    new ViewPokerLevelsStructureAction(),
                    new EditPokerLevelsStructureAction()
                };
            }
        }

        /// <summary>
        /// Declared after ActionTree, which has no effect. The type matches the first action, so
        /// the default is viewing rather than editing.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof (ViewPokerLevelsStructureAction); }
        }

        #endregion
    }
}
