/*
 * The abstract base shared by the include and exclude group actions. It holds the target group as
 * a BLPlayerGroupName built from the transport group and the server. The copy constructor clones
 * the group for Clone, and equality compares groups. Because the base Equals checks the exact type
 * first, an include and an exclude on the same group are never equal.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    abstract class BLPlayerGroupPlayerGroupTriggerAction : BLPlayerGroupTriggerAction
    {
        protected BLPlayerGroupPlayerGroupTriggerAction() { }

        protected BLPlayerGroupPlayerGroupTriggerAction(TPlayerGroupTriggerAction transport, TPlayerGroupName group, IServer server)
            : base(transport)
        {
            Group = new BLPlayerGroupName(group, server);
        }

        protected BLPlayerGroupPlayerGroupTriggerAction(BLPlayerGroupPlayerGroupTriggerAction other)
        {
            Group = other.Group.Clone();
        }

        public BLPlayerGroupName Group { get; set; }

        protected override bool Equals(BLPlayerGroupTriggerAction action)
        {
            return ((BLPlayerGroupPlayerGroupTriggerAction) action).Group.Equals(Group);
        }
    }
}
