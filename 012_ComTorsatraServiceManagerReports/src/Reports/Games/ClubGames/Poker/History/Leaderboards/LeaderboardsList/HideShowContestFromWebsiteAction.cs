/*
 * Shared logic for the actions that hide or show several selected contests on the website. The
 * subclass fixes the target visibility and the confirmation question. CheckState enables the
 * action only when the change would affect every selected contest. Execute asks for confirmation,
 * then sends one SET_CONTEST_VISIBILITY call for all selected GUIDs. OnCompleteCall only reports
 * logic errors.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using System.Collections.Generic;
    using System.Linq;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.ReportsBase;

    /// <inheritdoc />
    /// <summary>
    /// Действие на скрытие/показ игр с сайта у турнира.
    /// </summary>
    internal abstract class HideShowContestFromWebsiteAction : MultiSelectionReportAction
    {
        #region Static and Readonly Fields

        /// <summary>
        /// Target visibility: true for ShowContestFromWebsiteAction, false for
        /// HideContestFromWebsiteAction.
        /// </summary>
        private readonly bool visible;

        private readonly string question;

        #endregion

        #region Constructors

        /// <summary>
        /// Простой конструктор
        /// </summary>
        /// <param name="visible">Видимость.</param>
        /// <param name="question">Вопрос.</param>
        protected HideShowContestFromWebsiteAction(bool visible, string question)
        {
            this.visible = visible;
            this.question = question;
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// Every selected contest must currently have the opposite visibility. For example, "hide"
        /// is disabled if one of the selected contests is already hidden. An empty selection
        /// passes, because All returns true.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.Cast<ContestReport>().All(leaderboard => leaderboard.Visible != visible);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Any answer other than Yes cancels the action without calling the server.
            if (MessageHelper.ShowQuestionMessage(question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // Each selected object's Guid is reduced with GetBase, and all of them go into one
            // request.
            var args = new SetContestVisibilityArgs(selectedObjects.Select(selectedObject => selectedObject.Guid.GetBase()).ToList(), visible);

            var eventHandler = new System.EventHandler<AsyncCallEventArgs>(OnCompleteCall);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CONTEST_VISIBILITY, server, new object[] { args.CreateTransport() }, typeof(ContestReport), eventHandler);
        }

        /// <summary>
        /// Shows logic errors only; a successful call produces no message.
        /// </summary>
        private static void OnCompleteCall(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
            }
        }

        #endregion
    }
}
