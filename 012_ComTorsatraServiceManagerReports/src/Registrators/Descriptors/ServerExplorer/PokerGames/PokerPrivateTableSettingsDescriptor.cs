/*
 * Sets up the private tables settings report in the Settings subfolder of PokerGamesFolder. Its
 * two actions open the rake structure and the private table access rule. The default action is the
 * OpenObjectAction type, which is not one of those two entries.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class PokerPrivateTableSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title
        {
            get { return "Private tables settings"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_POKER_PRIVATE_TABLES_SETTINGS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (BLPokerPrivateTablesSetting); }
        }

        public override Type FilterReportType
        {
            get { return typeof (BLPokerPrivateTablesSettingsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Poker private tables settings"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A fresh array is built per read, with no separators, and the two entries keep
                // the order given.
                return new ITreeConfigActionItem[]
                {
                    new OpenRakeStructureAction(),
                    new OpenPrivateTableAccessRuleAction()
                };
            }
        }

        public override Type DefaultActionType
        {
            get { return typeof(OpenObjectAction); }
        }

        #endregion
    }
}
