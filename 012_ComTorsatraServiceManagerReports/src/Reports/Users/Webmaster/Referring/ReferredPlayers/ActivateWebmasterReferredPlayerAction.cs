namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Действие активации связи вебмастера с игроком.
    /// </summary>
    internal class ActivateWebmasterReferredPlayerAction : WebmasterReferredPlayerActivityAction {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ActivateWebmasterReferredPlayerAction()
            : base(true) {
        }

        /// <summary>
        /// Требуемое разрешение.
        /// </summary>
        protected override string Permission => "Activate affiliate-player link (Affiliate Explorer)";
    }
}
