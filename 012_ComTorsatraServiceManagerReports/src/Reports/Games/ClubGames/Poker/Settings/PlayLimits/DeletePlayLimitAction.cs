/*
 * Deletes the selected play limit after a yes/no question and removes it through
 * PlayLimitRepository on that object's server. The action is disabled for the default limit.
 */
using System;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class DeletePlayLimitAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Delete limit";
    }

    protected override string Permission => "Delete simultaneous play limits";

    /// <summary>
    /// Casts directly, so the selection must be a PlayLimitReport; a default limit keeps the action
    /// disabled.
    /// </summary>
    protected override bool CheckState(BLBase selectedObject)
    {
        var limit = (PlayLimitReport) selectedObject;
        return !limit.IsDefault;
    }

    /// <summary>
    /// Because the method is async void, it returns at the first await, and the caller sees neither
    /// completion nor exceptions.
    /// </summary>
    protected override async void Execute(BLBase selectedObject)
    {
        var limit = (PlayLimitReport) selectedObject;

        // Any answer other than Yes cancels the deletion.
        if ((MessageHelper.ShowQuestionMessage($"Do you want to delete limit {limit.Name}?\nThis action can not be reversed.") != DialogResult.Yes))
        {
            return;
        }

        var repository = new PlayLimitRepository(selectedObject.Server);
        await repository.DeletePlayLimit(selectedObject.Guid);
    }
}
