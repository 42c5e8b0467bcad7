/*
 * A trigger action that gives a bonus, holding one bonus setting. Loading converts the transport's
 * bonus settings array through BonusSettingsTransportConverter. Saving wraps the single setting
 * back into a one-element array. Cloning clones the setting. Equality compares settings once the
 * base class has matched type and condition.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
	class BLGiveBonusPlayerGroupTriggerAction : BLPlayerGroupTriggerAction
    {
        public BLGiveBonusPlayerGroupTriggerAction()
        {
        }

        public BLGiveBonusPlayerGroupTriggerAction(TGiveBonusPlayerGroupTriggerAction playerGroupTriggerAction, IServer server)
            : base(playerGroupTriggerAction)
        {
            var bonusesSettings = BonusSettingsTransportConverter.GetSettings(playerGroupTriggerAction.bonusesSettings, server);
            // Only the first converted setting is kept. An empty array leaves BonusesSetting null.
            BonusesSetting = bonusesSettings.FirstOrDefault();
        }

        public BLBaseBonusSetting BonusesSetting { get; set; }

        public override PlayerGroupActionType ActionType => PlayerGroupActionType.GiveBonus;

        protected override TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport()
        {
            var action = new TGiveBonusPlayerGroupTriggerAction();
            action.bonusesSettings = new TAbstractBonusSetting[] { BonusesSetting.CreateTransport() };
            return action;
        }

        protected override BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction()
        {
	        return new BLGiveBonusPlayerGroupTriggerAction
	        {
		        BonusesSetting = BonusesSetting.Clone()
	        };
        }

        protected override bool Equals(BLPlayerGroupTriggerAction action)
        {
            // This cast cannot fail when called from the base Equals, which checks the exact type
            // first.
            return ((BLGiveBonusPlayerGroupTriggerAction)action).BonusesSetting.Equals(BonusesSetting);
        }
    }
}
