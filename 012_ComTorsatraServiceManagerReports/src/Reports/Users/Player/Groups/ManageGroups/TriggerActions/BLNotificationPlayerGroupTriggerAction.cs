/*
 * A trigger action that sends a notification using one email template, kept as a BLBaseGUID. On
 * load the GUID is converted with TLConverterBase.GetBaseGUID, and on save it is converted back
 * with TLConverter.PrepareGuid. Two actions are equal when their template GUIDs are equal and the
 * base class has matched type and condition.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    class BLNotificationPlayerGroupTriggerAction : BLPlayerGroupTriggerAction
    {
        BLBaseGUID emailTemplateGuid;

        public BLNotificationPlayerGroupTriggerAction()
        {
        }

        public BLNotificationPlayerGroupTriggerAction(TNotificationPlayerGroupTriggerAction playerGroupTriggerAction)
            : base(playerGroupTriggerAction)
        {
            emailTemplateGuid = TLConverterBase.GetBaseGUID(playerGroupTriggerAction.emailTemplateGuid);
        }

        public BLBaseGUID EmailTemplateGuid
        {
            get { return emailTemplateGuid; }
            set { emailTemplateGuid = value; }
        }

        public override PlayerGroupActionType ActionType => PlayerGroupActionType.SendNotification;

        protected override TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport()
        {
            return new TNotificationPlayerGroupTriggerAction
            {
				emailTemplateGuid = TLConverter.PrepareGuid(emailTemplateGuid)
            };
        }

		protected override BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction()
		{
			return new BLNotificationPlayerGroupTriggerAction
			{
				emailTemplateGuid = new BLBaseGUID(emailTemplateGuid)
			};
		}

		protected override bool Equals(BLPlayerGroupTriggerAction action)
        {
            return ((BLNotificationPlayerGroupTriggerAction)action).emailTemplateGuid.Equals(emailTemplateGuid);
        }
    }
}
