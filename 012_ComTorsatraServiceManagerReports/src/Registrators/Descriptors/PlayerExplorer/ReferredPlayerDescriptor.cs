/*
 * Describes the referred players report, which loads BLReferredPlayer rows through
 * GET_REFERRED_PLAYERS and filters them with BLReferredPlayersFilter. Access is gated by a
 * dedicated permission name. Actions, default action and reload behaviour all come from
 * ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class ReferredPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get { return "Referred players"; }
        }
        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_REFERRED_PLAYERS; }
        }
        public override Type TargetObjectType
        {
            get { return typeof(BLReferredPlayer); }
        }
        /// <summary>
        /// A dedicated filter type whose VisibleFilter is not overridden, unlike the hidden
        /// IGUIDArray filters of the wallet and personal descriptors.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(BLReferredPlayersFilter); }
        }
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new String[] { "Player's referred players (Player Explorer)" });
            }
        }
    }
}
