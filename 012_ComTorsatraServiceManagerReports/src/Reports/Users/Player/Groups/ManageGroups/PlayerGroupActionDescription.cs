/*
 * Turns one player group trigger action into readable text. The constructor stores the action and
 * the shared PlayerGroupData lookups, then builds the text straight away. The text starts with an
 * optional "IF" line, which ConditionsDescription renders from the action's condition. A line for
 * the action itself follows, chosen by ActionType, with GUIDs resolved to names through the
 * lookups. The result is cached and returned by ToString. For example, a ChangePlayerStatus action
 * with no condition gives "Change player status to ", then the status name, then a line break.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
    class PlayerGroupActionDescription
    {
        private readonly PlayerGroupData playerGroupData;
        /// <summary>
        /// Built once, during construction. ToString only returns it, so later edits to the action
        /// object do not change it.
        /// </summary>
        private string description;

        public PlayerGroupActionDescription(PlayerGroupActionTriggerType actionTriggerType, BLPlayerGroupTriggerAction playerGroupTriggerAction, PlayerGroupData playerGroupData)
        {
	        PlayerGroupTriggerAction = playerGroupTriggerAction;
	        this.playerGroupData = playerGroupData;
	        ActionTriggerType = actionTriggerType;

	        SetDescription();
        }

        public BLPlayerGroupTriggerAction PlayerGroupTriggerAction { get; }
        public PlayerGroupActionTriggerType ActionTriggerType { get; }

        private void SetDescription()
        {
            var stringBuilder = new StringBuilder();
            // A null condition and an empty one both mean the action is unconditional, and neither
            // gets an IF line.
            if (!string.IsNullOrEmpty(PlayerGroupTriggerAction.ActionCondition))
            {
	            stringBuilder.Append("IF ");
	            var desc =
		            new ConditionsDescription(playerGroupData.PlayerGroupRuleEditorConfigForExclusions, playerGroupData.ConditionsData);
	            // The condition is described using the exclusion rule editor config and a tab as
	            // the indent. It ends with a line break, so the action text starts on its own
	            // line.
	            stringBuilder.AppendLine(desc.GetDescription(PlayerGroupTriggerAction.ActionCondition, "\t"));
            }

            // Indents the action under its condition. With no condition the builder is still empty
            // here, so the action text starts without a tab.
            if (stringBuilder.Length > 0)
	            stringBuilder.Append("\t\t");

            var actionType = PlayerGroupTriggerAction.ActionType;
            switch (actionType)
            {
                case PlayerGroupActionType.SendNotification:
                {
                    // Each case casts to the concrete class whose ActionType is this value, so the
                    // switch depends on that pairing.
                    var sendNotificationPlayerGroupTriggerAction = (BLNotificationPlayerGroupTriggerAction) PlayerGroupTriggerAction;
                    // Single throws unless exactly one entry in EmailTemplates has a Key equal to
                    // the action's template GUID.
                    var templateName = playerGroupData.EmailTemplates.Single(item => item.Key.Equals(sendNotificationPlayerGroupTriggerAction.EmailTemplateGuid)).Value;
                    stringBuilder.AppendLine($"Send notification (Email tmeplate = {templateName})");
                    break;
                }
                case PlayerGroupActionType.ChangePlayerStatus:
                {
                    var changePlayerStatusPlayerGroupTriggerAction = (BLSetStatusPlayerGroupTriggerAction) PlayerGroupTriggerAction;
                    // The status GUID must be a key of PlayerStatuses for the name to be found.
                    var statusName = playerGroupData.PlayerStatuses[changePlayerStatusPlayerGroupTriggerAction.PlayerStatus];
                    stringBuilder.AppendLine($"Change player status to {statusName}");
                    break;
                }
                case PlayerGroupActionType.GiveBonus:
                {
                    var giveBonusPlayerGroupTriggerAction = (BLGiveBonusPlayerGroupTriggerAction) PlayerGroupTriggerAction;
                    var bonusSettingDescription =
                        new BonusSettingDescription(giveBonusPlayerGroupTriggerAction.BonusesSetting,
                            playerGroupData.BonusSettingsData);
                    stringBuilder.AppendLine(bonusSettingDescription.ToString());
                    break;
                }
                case PlayerGroupActionType.IncludeToGroup:
                case PlayerGroupActionType.ExcludeFromGroup:
                {
                    var changePlayerGroupsAction = (BLPlayerGroupPlayerGroupTriggerAction) PlayerGroupTriggerAction;
                    // If the target group's status is Deleted, the group text is wrapped in <s>
                    // and </s> tags.
                    var isDeleted = changePlayerGroupsAction.Group.Status == PlayerGroupStatus.Deleted;
                    if (isDeleted)
                        stringBuilder.Append("<s>");

                    // Both group cases share this branch, and only the verb differs. Unlike the
                    // other cases, no line break is appended.
                    stringBuilder.Append(actionType == PlayerGroupActionType.IncludeToGroup ? "Include to " : "Exclude from ");
                    stringBuilder.Append(changePlayerGroupsAction.Group.Name);

                    if (isDeleted)
                        stringBuilder.Append("</s>");

                    break;
                }
                case PlayerGroupActionType.ResetCpCounters:
                {
                    var resetCpCountersAction = (BLResetCpCountersPlayerGroupTriggerAction) PlayerGroupTriggerAction;
                    stringBuilder.AppendLine($"Reset current CP counters to {resetCpCountersAction.Amount}");
                    break;
                }
                default:
                {
                    // Any other action type stops construction with a TorsatraException naming the
                    // type.
                    throw new TorsatraException("Unsupported player group action type: " + actionType);
                }
            }

            description = stringBuilder.ToString();
        }

        public override string ToString()
        {
            return description;
        }
    }
}
