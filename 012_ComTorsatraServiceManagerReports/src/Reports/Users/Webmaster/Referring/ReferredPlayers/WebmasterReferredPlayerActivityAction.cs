/*
 * Sends the server request that turns the link between a webmaster and one referred player on or
 * off. The activate and deactivate subclasses differ only in the flag they pass and the permission
 * they require. The webmaster comes from the explorer's root object, and the link row comes from
 * the first selected report row.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Действие активации/деактивации связи вэбмастра с игроком.
    /// </summary>
    internal abstract class WebmasterReferredPlayerActivityAction : Users.Common.BaseRefferingAction {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="activateLink">Нужно ли активировать связь?</param>
        protected WebmasterReferredPlayerActivityAction(bool activateLink)
            : base(activateLink) {
        }

        /// <summary>
        /// Выполнить действие.
        /// </summary>
        /// <param name="selectedObject">Выбранный объект.</param>
        /// <param name="controller">Контроллер.</param>
        protected override void Execute(
            BizLogic.BLBase selectedObject, ReportsBase.IController controller) {
            // The root object must be a BLWebmasterSummaryInfo, or the cast throws
            // InvalidCastException.
            var webmaster =
                ((Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo) controller.GetRootObject()).Webmaster;
            // The first selected row must be a BLRevenueFromPlayers row.
            var reportInfo = (BLRevenueFromPlayers) controller.FirstSelectedObject;
            var server = webmaster.Server;
            // Positional arguments: report row GUID, webmaster GUID, player GUID, then the
            // activate flag.
            var inputTransport = new object[]
                                     {
                                         reportInfo.Guid,
                                         webmaster.Guid,
                                         reportInfo.PlayerGUID,
                                         IsActivateLink
                                     };
            var serviceMethod =
                new CommManagers.CasinoServiceMethodCall(
                    CommManagers.MethodIdCM.SET_LINK_STATUS_BETWEEN_WM_AND_PLAYER, inputTransport, server);
            // Execute returns without waiting for the server's answer.
            serviceMethod.StartAsync();
        }
    }
}
