/*
 * Holds four lists of predefined tag names, one each for custom tags, table attributes, tournament
 * attributes and tournament statuses.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    class PredefinedTags
    {
        public IReadOnlyList<string> CustomTags { get; set; }
        public IReadOnlyList<string> TableAttributes { get; set; }
        public IReadOnlyList<string> TournamentAttributes { get; set; }
        public IReadOnlyList<string> TournamentStatuses { get; set; }
    }
}
