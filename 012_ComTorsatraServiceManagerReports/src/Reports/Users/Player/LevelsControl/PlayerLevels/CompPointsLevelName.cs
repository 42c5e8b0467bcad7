/*
 * Pairs a language code with a fixed level name and an editable description, forming one entry in
 * a level's name list.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class CompPointsLevelName : LocalizedContent
  {
    public CompPointsLevelName(LanguageCode languageCode, string name)
      : base(languageCode)
    {
      Name = name;
    }

    public string Name { get; }

    public string Description { get; set; }
  }
}
