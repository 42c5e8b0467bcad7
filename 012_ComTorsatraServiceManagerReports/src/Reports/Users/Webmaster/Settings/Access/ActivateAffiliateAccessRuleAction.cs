using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access {
    /// <summary>
    /// Действие по смене активности правила доступа аффилиатам.
    /// </summary>
    internal class ActivateAffiliateAccessRuleAction : ActivateAccessRuleAction {
        /// <summary>
        /// Требуемое разрешение.
        /// </summary>
        protected override string Permission => "Activate affiliate access rule";
    }
}
