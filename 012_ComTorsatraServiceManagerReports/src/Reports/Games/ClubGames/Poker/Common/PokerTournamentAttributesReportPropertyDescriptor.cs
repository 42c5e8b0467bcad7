/*
 * Formats a report cell for a list of tournament attributes. The value is a space-separated list
 * of short names, and the description lists full names one per line. Both read a server dictionary
 * through the report context and keep only the entries whose key is in the list.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class PokerTournamentAttributesReportPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<TournamentAttribute>>
    {
        public PokerTournamentAttributesReportPropertyDescriptor()
        {
            HasValueFormatter(Format);
            HasValueDescriptionFormatter(FormatDescription);
        }

        static string Format(IReadOnlyList<TournamentAttribute> attributeList, Base.BLReportBase context)
        {
            var names = CreateNames(context, attributeList, "SYNTH_SORTED_TOURNAMENT_ATTRIBUTES_SHORT_NAMES");
            return string.Join(" ", names);
        }

        static string FormatDescription(IReadOnlyList<TournamentAttribute> attributeList, Base.BLReportBase context)
        {
            var names = CreateNames(context, attributeList, "SYNTH_SORTED_TOURNAMENT_ATTRIBUTES");
            return string.Join("\r\n", names);
        }

        private static IEnumerable<string> CreateNames(Base.BLReportBase context, IReadOnlyList<TournamentAttribute> attributeList, string attributeDictionaryId)
        {
            var tournamentAttributeDictionary = context.ServerDictionaries.GetDictionary(attributeDictionaryId);
            // Names come out in the converted dictionary's order, not the list's. An attribute
            // with no dictionary entry produces no name.
            return new TournamentAttributeEnumConverter(context.Constants.TournamentAttributeIds)
                .ConvertDictionary(tournamentAttributeDictionary)
                .Where(attribute => attributeList.Contains(attribute.Key))
                .Select(attribute => attribute.Value)
                .ToList();
        }
    }
}
