/*
 * Provides the menu action that edits one selected jackpot record. CheckState enables the action
 * for every jackpot whose type id is not the contest jackpot constant, looked up in the per-server
 * session cache. Execute reads the jackpot's selected type, compares it against the same server's
 * constants and hands the jackpot's GUID, server or wrapped object to the matching editor, so each
 * type opens its own form or logic. Types without a branch raise a TorsatraException.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class EditJackpotInfoAction :  SingleSelectionAction
    {
        #region implementation of abstract methods

        override public String GetCaption()
        {
            return "Edit jackpot";
        }

        protected override string Permission => "Edit jackpot";

        /// <summary>
        /// Returns false only for the original contest jackpot type, compared by id;
        /// ContestJackpotV2 stays enabled and is handled in Execute.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            BLJackpotType jackpotTypeConstants = SessionDataCache.Instance[selectedObject.Server].Constants.JackpotType;
            BLJackpotInfo jackpotInfo = (BLJackpotInfo)selectedObject;
            return !jackpotTypeConstants.ContestJackpot.Equals(jackpotInfo.JackpotTypeId);
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            BLJackpotInfo jackpotInfo = (BLJackpotInfo)selectedObject;
            // Execute dispatches on the selected value of the jackpot type, while CheckState
            // compares the type id field.
            object jackpotType = jackpotInfo.JackpotType.Selected;
            BLGUID jackpotGuid = jackpotInfo.Guid;
            IServer server = jackpotInfo.Server;
            // Constants come from the cache entry of the jackpot's own server, so type values are
            // compared within that server.
            BLJackpotType jackpotTypes = SessionDataCache.Instance[server].Constants.JackpotType;

            if (jackpotTypes.CasinoJackpot.Equals(jackpotType))
            {
                JackpotSettingsHelper.ShowEditJackpotsettingsForm(new BLJackpotSettings(jackpotInfo));
            }
            else if (jackpotTypes.BadBeatJackpot.Equals(jackpotType))
            {
                BadBeatJackpotActionLogic.EditJackpot(jackpotGuid, server);
            }
            else if (jackpotTypes.GoldJackpot.Equals(jackpotType))
            {
                new EditGoldJackpotActionLogic(jackpotGuid, server).Call();
            }
            else if (jackpotTypes.ContestJackpotV2.Equals(jackpotType))
            {
                // Only this branch uses the controller, passing its links manager to the contest
                // editor.
                new EditContestJackpotActionLogic(new BLContestJackpot(jackpotInfo), server, controller.LinksManager).Call();
            }
            else if (jackpotType.Equals(jackpotTypes.WindfallJackpot))
            {
                new Windfall.WindfallJackpotActionLogic(server).Call(jackpotInfo);
            }
            else if (jackpotType.Equals(jackpotTypes.TournamentJackpot))
            {
                var form = new Tournament.TournamentJackpotForm(OperationType.Edit);
                var service = new TournamentJackpotService(server, jackpotGuid);
                new TournamentJackpotPresenter(form, service).Show();
            }
            else if (jackpotType.Equals(jackpotTypes.BountyJackpot))
            {
                new BountyJackpotService(server).Edit(jackpotGuid);
            }
            else
            {
                // Reached for any type without a branch, including the original contest jackpot
                // type, which has no editor here.
                throw new TorsatraException("Unsupported jackpot type: " + jackpotType);
            }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Editing uses the controller, so only the overload taking one does the work.
            throw new NotSupportedException();
        }
        #endregion
    }
}
