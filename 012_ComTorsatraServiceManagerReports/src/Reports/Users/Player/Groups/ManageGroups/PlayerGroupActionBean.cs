/*
 * A mutable holder for the state of editing one player group action. It carries the bonus settings
 * and message template view models, the shared PlayerGroupData lookups, and the action being
 * edited with its trigger type and OperationType. It also holds group names keyed by GUID. None of
 * its members contain logic.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
    class PlayerGroupActionBean
    {
        public BonusSettingsBean BonusSettingsBean { get; set; }
        public MessageTemplatesViewModel MessageTemplatesViewModel { get; set; }
        public PlayerGroupData PlayerGroupData { get; set; }
        /// <summary>
        /// Keyed by action type, so this dictionary can hold at most one trigger action of each
        /// type.
        /// </summary>
        public IDictionary<PlayerGroupActionType, BLPlayerGroupTriggerAction> PlayerGroupTriggerActions { get; set; }
        public BLPlayerGroupTriggerAction PlayerGroupTriggerAction { get; set; }
        public PlayerGroupActionTriggerType ActionTriggerType { get; set; }
        public OperationType OperationType { get; set; }
        public IDictionary<BLBaseGUID, BLPlayerGroupName> PlayerGroupNames { get; set; }
    }
}
