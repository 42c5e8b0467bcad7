/*
 * Drives a single tournament-setting search field. The shared find view model queries the setting
 * service, and each result row becomes an item view model built with the service's server format
 * provider, captured once in the constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting
{
  class FindTournamentSettingViewModel :
    FindSingleObjectViewModel<FoundTournamentSettingRow, FindTournamentSettingItemViewModel>
  {
    public FindTournamentSettingViewModel(FindTournamentSettingService findTournamentSettingService, IMessenger messenger)
      : base(findTournamentSettingService, messenger)
    {
      provider = findTournamentSettingService.ServerFormatProvider;
    }

    protected override FindTournamentSettingItemViewModel CreateItemViewModel(FoundTournamentSettingRow row)
    {
      return new FindTournamentSettingItemViewModel(row.TournamentSetting, provider);
    }

    public void Select(BLFoundTournamentSetting foundTournamentSetting)
    {
      // Wrapping the setting in a row lets the base Select make it the only item and mark the
      // field as selected.
      Select(new FoundTournamentSettingRow(foundTournamentSetting));
    }

    private readonly ServerFormatProvider provider;
  }
}
