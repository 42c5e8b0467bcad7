/*
 * Holds a tournament setting's name and optional description for one language; the name is fixed
 * at construction, while the description can be set later.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class TournamentSettingName : LocalizedContent
    {
        public TournamentSettingName(LanguageCode languageCode, string name) : base(languageCode)
        {
            Name = name;
        }

        public string Name { get; }

        public string Description { get; set; }
    }
}
