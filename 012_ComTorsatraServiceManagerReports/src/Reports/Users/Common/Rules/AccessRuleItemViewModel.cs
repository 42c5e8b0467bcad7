/*
 * List item for one access rule: a GUID key and display text, passed to the base with both of its
 * flags set to true, plus a settable session-dependence flag.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class AccessRuleItemViewModel : GuidItemViewModel
    {
        public AccessRuleItemViewModel(BLBaseGUID key, string value, bool userSessionDependent) 
            : base(key, value, true, true)
        {
            UserSessionDependent = userSessionDependent;
        }
        
        public bool UserSessionDependent { get; set; }
    }
}
