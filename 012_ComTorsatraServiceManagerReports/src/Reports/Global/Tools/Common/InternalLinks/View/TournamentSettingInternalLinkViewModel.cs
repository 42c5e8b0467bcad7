/*
 * Adapts a tournament-setting finder view model to the internal-link editing contract: a link
 * becomes a selection in the finder, and the finder's current selection becomes a link again.
 * SetLink looks up the link's id in the loaded rows of internalLinksData, which comes from the
 * base class, and passes the row found to the finder's Select. GetLink reads the id back from the
 * finder's selected item. CopyState carries one instance's selection over to another, and the
 * validation switch is passed straight to the finder.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
  internal class TournamentSettingInternalLinkViewModel : InternalLinkViewModel
  {
    public TournamentSettingInternalLinkViewModel(FindTournamentSettingViewModel findTournamentSettingViewModel)
    {
      FindTournamentSettingViewModel = findTournamentSettingViewModel;
    }

    public FindTournamentSettingViewModel FindTournamentSettingViewModel { get; }
    /// <summary>
    /// Null when nothing is selected in the finder; GetLink and CopyState both branch on that null.
    /// </summary>
    private FindTournamentSettingItemViewModel FindTournamentSettingItemViewModel => FindTournamentSettingViewModel.SelectedItem;

    private static FoundTournamentSettingRow FindTournamentSettingRow(
      BLBaseGUID tournamentSettingId,
      IReadOnlyDictionary<BLBaseGUID, FoundTournamentSettingRow> foundTournamentSettingRows)
    {
      // Throws rather than returning null, so in SetLink a link whose id is absent from the loaded
      // rows fails with an exception instead of quietly clearing the selection.
      if (!foundTournamentSettingRows.ContainsKey(tournamentSettingId))
        throw new General.TorsatraException($"Cant find tournament setting row for tournamentSettingId: {tournamentSettingId}");
      return foundTournamentSettingRows[tournamentSettingId];
    }

    public override InternalLinkType LinkType => InternalLinkType.TournamentSetting;

    public override void SetLink(InternalLink link)
    {
      var tournamentSettingLink = (TournamentSettingInternalLink)link;
      var tournamentSettings = internalLinksData.TournamentSettings;
      // A null link, missing settings data or data not yet loaded makes SetLink do nothing, so the
      // current selection is left as it is.
      if (tournamentSettingLink != null && tournamentSettings != null && tournamentSettings.IsLoaded)
      {
        var tournamentSettingRow = FindTournamentSettingRow(
          tournamentSettingLink.TournamentSettingId, tournamentSettings.Value);
        FindTournamentSettingViewModel.Select(tournamentSettingRow);
      }
    }
    public override InternalLink GetLink()
    {
      var guid = FindTournamentSettingItemViewModel?.TournamentSettingsId;
      return guid == null ? null : new TournamentSettingInternalLink(guid);
    }

    public override void CopyState(InternalLinkViewModel internalLinkViewModel)
    {
      var copy = (TournamentSettingInternalLinkViewModel)internalLinkViewModel;
      var findTournamentSetting = copy.FindTournamentSettingItemViewModel;
      if (findTournamentSetting != null)
      {
        FindTournamentSettingViewModel.Select(findTournamentSetting.FoundTournamentSetting);
      }
      else
      {
        FindTournamentSettingViewModel.Clear();
      }
    }

    public override void SetCanValidate(bool canValidate)
    {
      FindTournamentSettingViewModel.SetCanValidate(canValidate);
    }
  }
}
