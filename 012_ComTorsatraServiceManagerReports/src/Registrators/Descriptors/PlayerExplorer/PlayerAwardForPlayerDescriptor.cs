/*
 * Describes the awards report of the player explorer, which loads BLPlayerAwardForPlayer rows
 * through LIST_PLAYER_AWARDS with a PlayerAwardsListReportFilter. It has two actions:
 * AwardPlayerMultiAction, which the clan session hands history also uses, and RemoveAwardAction.
 * Every getter returns new objects.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerAwardForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Awards"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.LIST_PLAYER_AWARDS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerAwardForPlayer); }
        }

        public override Type FilterReportType
        {
            get { return typeof(PlayerAwardsListReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // Built from a one-element string array, the array overload of the PermissionsInfo
            // constructor, rather than the single-string form used by the clan descriptors.
            get { return new PermissionsInfo(new string[] { "Awards (Player Explorer)" }); }
        }

        public override Type DefaultActionType
        {
            get { return typeof(OpenObjectAction); }
        }

        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new AwardPlayerMultiAction(),
                    new RemoveAwardAction()
                };
            }
        }
    }
}
