/*
 * Wraps a found tournament setting for a search result row. It adds the setting's id, schedule
 * text and status name to the fields the shared tournament item base fills from the same object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting
{
  class FindTournamentSettingItemViewModel : BaseFindTournamentItemViewModel
  {
    public FindTournamentSettingItemViewModel(BLFoundTournamentSetting setting, ServerFormatProvider provider)
      : base(setting, provider)
    {
      FoundTournamentSetting = setting;

      // Schedule stays null when the setting has no schedule, so the row shows nothing instead of
      // failing on ToString.
      if(setting.Schedule != null)
        Schedule = setting.Schedule.ToString();

      Status = setting.StatusName;
    }

    public BLFoundTournamentSetting FoundTournamentSetting { get; }

    public BLBaseGUID TournamentSettingsId => FoundTournamentSetting.Guid;

    public string Schedule { get; }

    public string Status { get; }
  }
}
