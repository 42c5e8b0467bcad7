/*
 * The clan member actions share one flow. Each subclass decides, from a selected member and the
 * server's member status ids, whether the action applies, and CheckState enables the action when
 * any selected member qualifies. Execute sends the base ids of only the qualifying members through
 * the subclass's repository call. Activation targets members that are not active, exclusion
 * targets active ones, and the appoint actions target active members whose role differs from the
 * fixed target role.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members
{
    /// <summary>
    /// Changes the status or role of the selected clan members; only the members the change applies
    /// to are sent.
    /// </summary>
    internal abstract class MemberAction : MultiSelectionReportAction
    {
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetApplicable(selectedObjects).Any();
        }

        /// <summary>
        /// With async void, control returns to the caller at the await and the repository call
        /// completes later.
        /// </summary>
        protected override async void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var memberIds = GetApplicable(selectedObjects).Select(member => member.Guid.GetBase()).ToList();
            await Send(new ClansRepository(server), memberIds);
        }

        protected abstract bool AppliesTo(MemberReport member, ClanMemberStatusIds statuses);

        protected abstract Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> memberIds);

        /// <summary>
        /// An instance method, because it calls the overridable AppliesTo. Statuses come from the
        /// first object's server cache. An empty selection makes First throw, and any object that
        /// is not a MemberReport makes Cast fail when enumerated.
        /// </summary>
        private IEnumerable<MemberReport> GetApplicable(ICollection<BLBase> objects)
        {
            var statuses = SessionDataCache.Instance[objects.First().Server].Constants.ClanMemberStatuses;
            return objects.Cast<MemberReport>().Where(member => AppliesTo(member, statuses));
        }
    }

    internal class ActivateMemberAction : MemberAction
    {
        protected override string Permission => "Change clan member status";

        public override string GetCaption() => "Activate";

        /// <summary>
        /// Any status other than Active qualifies; an already active member is skipped.
        /// </summary>
        protected override bool AppliesTo(MemberReport member, ClanMemberStatusIds statuses)
            => !statuses.Active.Equals(member.StatusId);

        protected override Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> memberIds)
            => repository.ActivateMembers(memberIds);
    }

    internal class ExcludeFromClanAction : MemberAction
    {
        protected override string Permission => "Exclude member from clan";

        public override string GetCaption() => "Exclude from clan";

        /// <summary>
        /// The exact complement of ActivateMemberAction's test, so each member qualifies for
        /// exactly one of the two actions.
        /// </summary>
        protected override bool AppliesTo(MemberReport member, ClanMemberStatusIds statuses)
            => statuses.Active.Equals(member.StatusId);

        protected override Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> memberIds)
            => repository.ExcludeMembers(memberIds);
    }

    /// <summary>
    /// Appoints the selected active members that hold another role to the given role.
    /// </summary>
    internal abstract class AppointAsRoleAction : MemberAction
    {
        /// <summary>
        /// Fixed by each subclass constructor; it both filters the members and is passed to the
        /// repository with their ids.
        /// </summary>
        private readonly ClanMemberRole role;

        protected AppointAsRoleAction(ClanMemberRole role)
        {
            this.role = role;
        }

        protected override string Permission => "Change clan member role";

        /// <summary>
        /// Example with role Manager: an active director qualifies, an active manager is skipped,
        /// and an inactive member of any role is skipped.
        /// </summary>
        protected override bool AppliesTo(MemberReport member, ClanMemberStatusIds statuses)
            => statuses.Active.Equals(member.StatusId) && member.Role != role;

        protected override Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> memberIds)
            => repository.AppointMembers(memberIds, role);
    }

    internal class AppointAsDirectorAction : AppointAsRoleAction
    {
        public AppointAsDirectorAction() : base(ClanMemberRole.Director)
        {
        }

        public override string GetCaption() => "Appoint as director";
    }

    internal class AppointAsManagerAction : AppointAsRoleAction
    {
        public AppointAsManagerAction() : base(ClanMemberRole.Manager)
        {
        }

        public override string GetCaption() => "Appoint as manager";
    }

    internal class AppointAsMemberAction : AppointAsRoleAction
    {
        public AppointAsMemberAction() : base(ClanMemberRole.Member)
        {
        }

        public override string GetCaption() => "Appoint as member";
    }
}
