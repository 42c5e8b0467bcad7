/*
 * Describes the clan members list report: MemberReport rows loaded through GET_CLAN_MEMBERS_LIST
 * and filtered by MemberReportServerFilter. Its menu groups a transfer out of the clan, member
 * activation and exclusion, and three appointment actions for director, manager and member. No
 * default action is overridden.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans
{
    /// <summary>
    /// Has no access modifier, so it is internal. ClansFolder creates it.
    /// </summary>
    class MemberServerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        // ------------------------------------------------------------------------------------------------
        #region ITreeConfigReportItem members
        // ------------------------------------------------------------------------------------------------

        public override string Title
        { get { return "Members list"; } }

        public override MethodId LoadingMethodId
        { get { return MethodIdCM.GET_CLAN_MEMBERS_LIST; } }

        public override Type TargetObjectType
        { get { return typeof(MemberReport); } }

        public override Type FilterReportType
        { get { return typeof(MemberReportServerFilter); } }

        /// <summary>
        /// The permission name carries the Server Explorer suffix, and a new object is built on
        /// each read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Clans members list (Server Explorer)"); } }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Six actions in three groups, split by two separators. A new fixed-size array is
                // built on each read.
                return new ITreeConfigActionItem[]
                {
                    new TransferFromClanAction(),
                    new ActionSeparator(),
                    new ActivateMemberAction(),
                    new ExcludeFromClanAction(),
                    new ActionSeparator(),
                    new AppointAsDirectorAction(),
                    new AppointAsManagerAction(),
                    new AppointAsMemberAction()
                };
            }
        }
        #endregion ITreeConfigReportItem members
    }
}
