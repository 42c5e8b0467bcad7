/*
 * Describes the clan members list, which loads MemberReport rows through GET_CLAN_MEMBERS_LIST
 * under a clan-scoped filter. Its action list covers a transfer, member status changes and role
 * appointments, grouped by ActionSeparator entries. Each getter returns newly built objects.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClanExplorer
{
    class MemberClanDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Members list"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CLAN_MEMBERS_LIST; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(MemberReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(MemberReportClanFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Clan members list (Clan Explorer)"); }
        }

        /// <summary>
        /// Eight entries in three groups: a transfer, then activate and exclude, then the three
        /// appoint actions for the director, manager and member roles. It is a fixed-size array, so
        /// callers cannot extend it in place.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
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
    }
}
