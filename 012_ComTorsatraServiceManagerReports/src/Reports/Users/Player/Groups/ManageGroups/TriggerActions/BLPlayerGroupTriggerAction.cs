/*
 * The abstract base for every player group trigger action. It holds the optional condition string
 * and handles transport conversion, cloning and equality as template methods. Each subclass
 * supplies its ActionType, a transport with its own fields, a fresh copy of itself, and a
 * comparison of its own fields; the base then adds the condition. Loading from transport formats
 * the condition with ConditionsUtils.Format. CreateTransport writes the stored string back
 * unchanged.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.Parser;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    abstract class BLPlayerGroupTriggerAction : ITransportable<TPlayerGroupTriggerAction>, ICloneable<BLPlayerGroupTriggerAction>
    {
        protected BLPlayerGroupTriggerAction()
        {
        }

        protected BLPlayerGroupTriggerAction(TPlayerGroupTriggerAction playerGroupTriggerAction)
        {
            actionCondition = ConditionsUtils.Format(playerGroupTriggerAction.actionCondition);
        }
        
        public abstract PlayerGroupActionType ActionType { get; }

        string actionCondition;
        public string ActionCondition
        {
            get { return actionCondition; }
            set { actionCondition = value; }
        }

        protected abstract TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport();

        protected abstract BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction();

        public TPlayerGroupTriggerAction CreateTransport()
        {
            var action = CreatePlayerGroupTriggerActionTransport();
            // The subclass fills in only its own fields; the condition is copied here so that
            // every subclass transport carries it.
            action.actionCondition = actionCondition;
            return action;
        }

        protected abstract bool Equals(BLPlayerGroupTriggerAction action);

        public virtual BLPlayerGroupTriggerAction Clone()
        {
            var action = CreatePlayerGroupTriggerAction();
            // The subclass factories leave the condition unset, so it is copied here for every
            // clone.
            action.actionCondition = actionCondition;

            return action;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact runtime types must match. This keeps include and exclude actions unequal and
            // means the cast in each subclass Equals cannot fail.
            if (obj.GetType() != GetType())
                return false;

            var action = (BLPlayerGroupTriggerAction)obj;
            return action.ActionCondition == ActionCondition && Equals(action);
        }

        public override int GetHashCode()
        {
            // Hashes only the type and the condition, both of which Equals also requires to match.
            // Equal actions therefore hash alike, and a null condition contributes 0.
            return (GetType().GetHashCode() * 397) ^ (actionCondition?.GetHashCode() ?? 0);
        }

        public override string ToString()
        {
            return actionCondition;
        }
    }
}
