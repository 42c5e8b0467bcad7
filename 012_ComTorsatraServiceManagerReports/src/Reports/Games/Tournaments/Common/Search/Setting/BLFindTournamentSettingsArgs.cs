/*
 * Filter for searching tournament settings. It is built either from criteria (tourney type GUIDs,
 * caption, statuses, game names) or from a list of setting GUIDs. Statuses are turned into server
 * GUIDs through TourneySettingStatusEnumConverter when the filter is built. CreateTransport sends
 * only the GUID list when one was given, and otherwise sends the criteria.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class BLFindTournamentSettingsArgs
    {
        private readonly IReadOnlyList<BLBaseGUID> tourneyTypes;
        private readonly string caption;
        private readonly IReadOnlyList<string> gameNames;
        private readonly IReadOnlyList<BLBaseGUID> statuses;
        private readonly IReadOnlyList<BLBaseGUID> tournamentSettingGuids;

        public BLFindTournamentSettingsArgs(IReadOnlyList<BLBaseGUID> tourneyTypes,
            string caption,
            IReadOnlyList<TourneySettingStatus> statuses,
            IReadOnlyList<string> gameNames,
            BLTourneySettingsStatuses tourneySettingsStatuses)
        {
            this.tourneyTypes = tourneyTypes;
            this.caption = caption;
            this.gameNames = gameNames;

            // When statuses is null, the statuses field stays null.
            if (statuses != null)
            {
                var converter = new TourneySettingStatusEnumConverter(tourneySettingsStatuses);
                this.statuses = converter.CreateIdsList(statuses);
            }
        }

        public BLFindTournamentSettingsArgs(IReadOnlyList<BLBaseGUID> tournamentSettingGuids)
        {
            this.tournamentSettingGuids = tournamentSettingGuids;
        }

        public TFindTournamentSettingsFilter CreateTransport()
        {
            // When a GUID list is given, all other criteria are left out of the filter.
            if (tournamentSettingGuids != null)
            {
                return new TFindTournamentSettingsFilter
                {
                    tournamentSettingGuids = tournamentSettingGuids.PrepareGuidArray()
                };
            }

            // In this branch, gameNames must be non-null, because ToArray throws
            // ArgumentNullException on null.
            return new TFindTournamentSettingsFilter
            {
                tourneyTypes = tourneyTypes.PrepareGuidArray(),
                caption = caption.PrepareString(),
                tournamentSettingGuids = tournamentSettingGuids.PrepareGuidArray(),
                statuses = statuses.PrepareGuidArray(),
                gameNames = gameNames.ToArray(),
            };
        }
    }
}
