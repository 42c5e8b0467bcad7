/*
 * Shared lookup data for the player group action code, filled in by whoever creates it.
 * PlayerGroupActionDescription reads several of these members. It uses the exclusion rule editor
 * config and ConditionsData to describe conditions, EmailTemplates and PlayerStatuses to turn
 * GUIDs into names, and BonusSettingsData for bonus text. The type itself has no logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
    class PlayerGroupData
    {
        public IDictionary<string, BLConditionObject> PlayerGroupRuleEditorConfigForExclusions { get; set; }
        public IDictionary<string, BLConditionObject> PlayerGroupRuleEditorConfigForInclusions { get; set; }
        public ConditionsData ConditionsData { get; set; }
        /// <summary>
        /// Maps a status GUID to its name. PlayerGroupActionDescription indexes it directly by the
        /// action's status GUID.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> PlayerStatuses { get; set; }
        public IReadOnlyDictionary<PlayerGroupActionTriggerType, string> ActionTriggerTypes { get; set; }
        public IReadOnlyDictionary<PlayerGroupActionType, string> ActionTypes { get; set; }
        public IReadOnlyList<BLBaseGUID> BonusTypes { get; set; }
        public ObservableCollection<GuidItemViewModel> EmailTemplates { get; set; }
        public BonusSettingsData BonusSettingsData { get; set; }
        public bool PlayerNotificationEnabled { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, string> UsageTypes { get; set; }
    }
}
