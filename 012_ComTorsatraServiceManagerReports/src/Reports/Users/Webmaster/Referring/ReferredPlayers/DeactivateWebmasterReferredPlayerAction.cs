namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Действие деактивации связи вебмастера с игроком.
    /// </summary>
    internal class DeactivateWebmasterReferredPlayerAction : WebmasterReferredPlayerActivityAction {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public DeactivateWebmasterReferredPlayerAction()
            : base(false) {
        }

        /// <summary>
        /// Требуемое разрешение.
        /// </summary>
        protected override string Permission => "Deactivate affiliate-player link (Affiliate Explorer)";
    }
}
