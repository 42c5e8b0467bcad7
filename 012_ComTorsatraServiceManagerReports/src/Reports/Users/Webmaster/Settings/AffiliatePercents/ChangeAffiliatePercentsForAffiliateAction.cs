namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Действие смены процентов для аффилиирований со стороны вэбмастера.
    /// </summary>
    internal class ChangeAffiliatePercentsForAffiliateAction : ChangeAffiliatePercentsAction {
        /// <summary>
        /// Заголовок.
        /// </summary>
        /// <returns></returns>
        public override string GetCaption() {
            // The caption matches the base. Only the permission differs, tying this to the
            // Affiliate Explorer.
            return "Change percents";
        }

        /// <summary>
        /// Требуемое разрешение.
        /// </summary>
        protected override string Permission => "Change affiliate percents (Affiliate Explorer)";
    }
}
