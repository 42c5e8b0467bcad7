/*
 * A trigger action that resets a player's current CP counters to a fixed Amount, read from and
 * written to the transport's compPoints field. Clone uses the public copy constructor, which
 * copies only Amount; the base Clone copies the condition. Two actions are equal when the base
 * class has matched type and condition and the amounts are equal.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    class BLResetCpCountersPlayerGroupTriggerAction : BLPlayerGroupTriggerAction
    {
	    public BLResetCpCountersPlayerGroupTriggerAction() { }

	    public BLResetCpCountersPlayerGroupTriggerAction(TResetCurrentCpCountersTriggerAction action) : base(action)
        {
	        Amount = action.compPoints;
        }

        public BLResetCpCountersPlayerGroupTriggerAction(BLResetCpCountersPlayerGroupTriggerAction other)
        {
            Amount = other.Amount;
        }

        public override PlayerGroupActionType ActionType => PlayerGroupActionType.ResetCpCounters;
        /// <summary>
        /// For example, an Amount of 0 is described as "Reset current CP counters to 0".
        /// </summary>
        public int Amount { get; set; }

        protected override TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport()
        {
            return new TResetCurrentCpCountersTriggerAction
            {
                compPoints = Amount
            };
        }

        protected override BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction()
        {
            return new BLResetCpCountersPlayerGroupTriggerAction(this);
        }

        protected override bool Equals(BLPlayerGroupTriggerAction action)
        {
            var resetCpCountersAction = (BLResetCpCountersPlayerGroupTriggerAction)action;
            return Amount == resetCpCountersAction.Amount;
        }
    }
}
