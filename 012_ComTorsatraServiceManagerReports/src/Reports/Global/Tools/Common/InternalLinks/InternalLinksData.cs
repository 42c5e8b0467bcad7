/*
 * Holds two server call results: tournaments and tournament settings, each a read-only dictionary
 * of found rows keyed by GUID. Both properties are settable and start as null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    class InternalLinksData
    {
        public CallResult<System.Collections.Generic.IReadOnlyDictionary<BLBaseGUID, FoundTournamentRow>> Tournaments { get; set; }

        public CallResult<System.Collections.Generic.IReadOnlyDictionary<BLBaseGUID, FoundTournamentSettingRow>> TournamentSettings { get; set; }
    }
}
