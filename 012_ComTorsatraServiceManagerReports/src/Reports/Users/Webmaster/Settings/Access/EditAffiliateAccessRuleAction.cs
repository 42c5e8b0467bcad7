using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Access {
    /// <summary>
    /// Действие редактирования правила доступа аффилиатам в аккаунте в контроллере вэбмастеров.
    /// </summary>
    internal class EditAffiliateAccessRuleAction : OpenAccessRuleAction {
        /// <summary>
        /// Разрешение на редактирование.
        /// </summary>
        protected override string EditPermission => "Edit affiliate access rule";

        /// <summary>
        /// Разрешение на просмотр.
        /// </summary>
        protected override string ViewPermission => "View affiliate access rule";
    }
}
