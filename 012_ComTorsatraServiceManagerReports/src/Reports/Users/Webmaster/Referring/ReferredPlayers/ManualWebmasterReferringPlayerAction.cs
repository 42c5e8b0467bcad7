namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Действие ручного реферирования в интрфейсе вэб-мастера.
    /// </summary>
    internal class ManualWebmasterReferringPlayerAction : ReportsBase.SingleSelectionAction {
        /// <summary>
        /// Заголовок.
        /// </summary>
        /// <returns></returns>
        public override string GetCaption() {
            return "Refer player";
        }

        /// <summary>
        /// Требуемое разрешение.
        /// </summary>
        protected override string Permission => "Refer player to affiliate (Affiliate Explorer)";

        /// <summary>
        /// Проверка возможности исполения действия.
        /// </summary>
        /// <param name="selectedObject">Выбранный объект.</param>
        protected override bool CheckState(BizLogic.BLBase selectedObject) {
            // The cast expects a BLWebmasterSummaryInfo selection, and any other type throws. The
            // action is available only while the affiliate is enabled.
            return
                Users.Common.UserHelper.IsAffiliateEnabled(
                    (Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo) selectedObject);
        }

        /// <summary>
        /// Выполнение действия.
        /// </summary>
        /// <param name="selectedObject">Выбранныйобъект.</param>
        protected override void Execute(BizLogic.BLBase selectedObject) {
            var webmasterSummaryInfo = (Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo) selectedObject;
            // The server is taken from the selected summary, not from the controller.
            var action = new WebmasterReferringPlayerActionLogic(webmasterSummaryInfo.Webmaster, webmasterSummaryInfo.Server);
            action.Call();
        }
    }
}
