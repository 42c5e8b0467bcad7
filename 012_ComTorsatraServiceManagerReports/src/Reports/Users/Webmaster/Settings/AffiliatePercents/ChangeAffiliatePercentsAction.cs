/*
 * Opens the dialog for changing one webmaster's affiliate percents. The webmaster is taken from
 * the server explorer's selection or from the webmasters explorer's root object, and any other
 * explorer throws. The three-argument logic constructor is used, so non-default percents are
 * loaded and saved for that webmaster's GUID.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Действие смены процентов для аффилиирований.
    /// </summary>
    internal class ChangeAffiliatePercentsAction : ReportsBase.SingleSelectionAction {
        /// <summary>
        /// Заголовок.
        /// </summary>
        /// <returns></returns>
        public override string GetCaption() {
            // This caption also becomes the percents form title through the GetCaption call below.
            return "Change percents";
        }

        /// <summary>
        /// Требуемое разрешение.
        /// </summary>
        protected override string Permission => "Change affiliate percents (Server Explorer)";

        /// <summary>
        /// Выполнить действие.
        /// </summary>
        /// <param name="selectedObject">Выбранный объект.</param>
        /// <param name="controller">Контроллер.</param>
        protected override void Execute(BizLogic.BLBase selectedObject, ReportsBase.IController controller) {
            Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo webmasterInfo;
            // In the server explorer, the webmaster is the selected row.
            if (controller is BLServersController) {
                webmasterInfo = (Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo) controller.FirstSelectedObject;
            } else if (controller is BLWebMastersController) {
                // In the webmasters explorer, the webmaster is the explorer's root object.
                webmasterInfo = (Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo) controller.GetRootObject();
            } else {
                throw new General.TorsatraException(
                    "Unsupported explorer type: " + controller.GetType());
            }
            // Passing a GUID selects the non-default percents constructor, and the virtual
            // GetCaption call lets a subclass set the form title.
            var action =
                new ChangeAffiliatePercentsActionLogic<BLAffPercents>(
                    (BizLogic.IServer) controller.CurrentServer,
                    webmasterInfo.Guid,
                    GetCaption());
            action.Call();
        }
    }
}
