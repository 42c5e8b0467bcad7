/*
 * Runs as a single-selection action that asks PlayerPersonalService to clear the selected player's
 * secret question and answer. Any failure is passed to MessageHelper.ProcessError.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    public class ClearSecretQuestionAction : SingleSelectionAction
    {
        protected override string Permission => "Clear secret question/answer";

        public override string GetCaption() => "Clear secret question/answer";

        /// <summary>
        /// Being async void, exceptions cannot reach the caller, so they are caught here and
        /// reported instead.
        /// </summary>
        protected override async void Execute(BLBase selectedObject)
        {
            var service = new PlayerPersonalService(selectedObject.Server);
            try
            {
                await service.ClearSecretQuestion(selectedObject.Guid);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }
    }
}
