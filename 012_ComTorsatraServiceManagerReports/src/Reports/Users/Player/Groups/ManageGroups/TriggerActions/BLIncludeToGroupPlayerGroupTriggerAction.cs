/*
 * A trigger action that adds a player to a group. Everything except ActionType and the
 * TIncludeToGroupPlayerGroupTriggerAction transport is inherited. The base class builds Group from
 * the transport's group field and compares actions by group. Cloning uses the private copy
 * constructor, which clones the group, before the base Clone copies the condition.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    class BLIncludeToGroupPlayerGroupTriggerAction : BLPlayerGroupPlayerGroupTriggerAction
    {
	    public BLIncludeToGroupPlayerGroupTriggerAction() { }

	    public BLIncludeToGroupPlayerGroupTriggerAction(TIncludeToGroupPlayerGroupTriggerAction transport, IServer server) : base(transport, transport.group, server)
        {
        }

        private BLIncludeToGroupPlayerGroupTriggerAction(BLPlayerGroupPlayerGroupTriggerAction other) : base(other)
        {
        }

        public override PlayerGroupActionType ActionType => PlayerGroupActionType.IncludeToGroup;

        protected override TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport()
        {
            return new TIncludeToGroupPlayerGroupTriggerAction
            {
				group = Group.CreateTransport()
            };
        }

        protected override BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction()
        {
            return new BLIncludeToGroupPlayerGroupTriggerAction(this);
        }
    }
}
