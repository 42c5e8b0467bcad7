/*
 * Deletes the selected clan once the user confirms. The deletion calls ClansRepository.DeleteClan
 * with the clan's guid on the selected object's server.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    internal class DeleteClanAction : ClanAction
    {
        protected override string Permission => "Delete clan (Clan Explorer)";

        public override string GetCaption()
        {
            return "Delete clan";
        }

        protected override async void Execute(BLBase selectedObject)
        {
            // The selected object is expected to be a ClanInfoReport, whose ClanName appears in
            // the prompt.
            var clanReport = (ClanInfoReport)selectedObject;

            // Any answer other than Yes cancels the deletion.
            if (MessageHelper.ShowQuestionMessage($"Delete clan {clanReport.ClanName}?") != DialogResult.Yes)
            {
                return;
            }
            var repository = new ClansRepository(selectedObject.Server);
            await repository.DeleteClan(clanReport.Guid);
        }
    }
}
