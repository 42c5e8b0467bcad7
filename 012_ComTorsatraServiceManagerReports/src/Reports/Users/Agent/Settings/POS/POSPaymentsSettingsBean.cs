/*
 * Property bag for one agent's POS payment settings: the name, the referred-players flag and the
 * access-rule view model, plus handler slots that callers assign.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.POS
{
    internal class POSPaymentsSettingsBean
    {
        public string AgentName { get; set; }
        public bool PaymentsForRefferedPlayersOnly { get; set; }
        public AccessRuleSingleSelectionViewModel AccessRuleViewModel { get; set; }
        public BoolHandler OnSave { get; set; }
        public SimpleHandler Save { get; set; }
    }
}
