/*
 * A trigger action that excludes a player from a group. Apart from its ActionType and transport
 * class, it matches the include action. The group comes from the transport's group field through
 * the shared base class. Clone uses the private copy constructor, which clones the group, and the
 * base Clone then copies the condition.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    class BLExcludeFromGroupPlayerGroupTriggerAction : BLPlayerGroupPlayerGroupTriggerAction
    {
	    public BLExcludeFromGroupPlayerGroupTriggerAction() { }

	    public BLExcludeFromGroupPlayerGroupTriggerAction(TExcludeFromGroupPlayerGroupTriggerAction transport, IServer server) : base(transport, transport.group, server)
        {
        }

        private BLExcludeFromGroupPlayerGroupTriggerAction(BLPlayerGroupPlayerGroupTriggerAction other) : base(other)
        {
        }

        public override PlayerGroupActionType ActionType => PlayerGroupActionType.ExcludeFromGroup;

        protected override TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport()
        {
            return new TExcludeFromGroupPlayerGroupTriggerAction
            {
                group = Group.CreateTransport()
            };
        }

        protected override BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction()
        {
            return new BLExcludeFromGroupPlayerGroupTriggerAction(this);
        }
    }
}
