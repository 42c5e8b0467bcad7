/*
 * A trigger action that changes a player's status to the one identified by a BLBaseGUID. On load
 * the status GUID is converted with TLConverterBase.GetBaseGUID, and on save it is converted back
 * with TLConverter.PrepareGuid. Clones get a new BLBaseGUID built from the stored one. Equality
 * compares status GUIDs once the base class has matched type and condition.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    class BLSetStatusPlayerGroupTriggerAction : BLPlayerGroupTriggerAction
    {
        BLBaseGUID playerStatus;

        public BLSetStatusPlayerGroupTriggerAction()
        {
        }

        public BLSetStatusPlayerGroupTriggerAction(TSetStatusPlayerGroupTriggerAction playerGroupTriggerAction)
            : base(playerGroupTriggerAction)
        {
            playerStatus = TLConverterBase.GetBaseGUID(playerGroupTriggerAction.playerStatus);
        }

        /// <summary>
        /// PlayerGroupActionDescription resolves this GUID to a display name through
        /// PlayerGroupData.PlayerStatuses, so the GUID must be one of its keys.
        /// </summary>
        public BLBaseGUID PlayerStatus
        {
            get { return playerStatus; }
            set { playerStatus = value; }
        }

        public override PlayerGroupActionType ActionType => PlayerGroupActionType.ChangePlayerStatus;

        protected override TPlayerGroupTriggerAction CreatePlayerGroupTriggerActionTransport()
        {
            return new TSetStatusPlayerGroupTriggerAction
            {
				playerStatus = TLConverter.PrepareGuid(playerStatus)
            };
        }

		protected override BLPlayerGroupTriggerAction CreatePlayerGroupTriggerAction()
		{
			return new BLSetStatusPlayerGroupTriggerAction
			{
				playerStatus = new BLBaseGUID(playerStatus)
			};
		}

		protected override bool Equals(BLPlayerGroupTriggerAction action)
        {
            return ((BLSetStatusPlayerGroupTriggerAction)action).playerStatus.Equals(playerStatus);
        }
    }
}
