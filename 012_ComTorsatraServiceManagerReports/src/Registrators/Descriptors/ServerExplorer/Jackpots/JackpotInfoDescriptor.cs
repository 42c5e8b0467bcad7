/*
 * Describes the jackpots list: GET_JACKPOTS_LIST loads BLJackpotInfo rows filtered by
 * BLJackpotInfoFilter. Its actions cover editing, adjusting, enabling and disabling, and editing
 * is the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Jackpots
{
    public class JackpotInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overriden implementation
         
        public override string Title {get { return "Jackpots list"; }}
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_JACKPOTS_LIST; } }
        public override Type TargetObjectType { get { return typeof(BLJackpotInfo); } }
        public override Type FilterReportType { get { return typeof(BLJackpotInfoFilter); } }

        /// <summary>
        /// Title and permission name are the same text here but are separate literals, so changing
        /// one leaves the other as it is.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Jackpots list"); }
        }

        public override IList<ITreeConfigActionItem> ActionTree 
        {
            get 
            { 
                // Edit and adjustment come before an ActionSeparator entry, and enable and disable
                // come after it. The array and its actions are rebuilt on every read.
                return new ITreeConfigActionItem[] 
                { 
                    new EditJackpotInfoAction(),
                    new JackpotAdjustmentAction(),
                    new ActionSeparator(),
                    new EnableJackpotAction(),
                    new DisableJackpotAction(),
                }; 
            }
        }

        public override Type DefaultActionType => typeof(EditJackpotInfoAction);

        #endregion
    }
}
