/*
 * Read-only contract for one tournament history record: its server, two ids, the type, wallet,
 * settings and series ids, the name, the status as a TournamentStatus and as a string, and
 * registered and maximum player counts.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report
{
    internal interface ITournamentHistory
    {
        IServer Server { get; }
        BLGUID Guid { get; }
        string StatusName { get; }
        TournamentStatus Status { get; }
        BLBaseGUID TourneyType { get; }
        string Name { get; }
        BLBaseGUID WalletId { get; }
        BLBaseGUID SettingsId { get; }
        BLBaseGUID SeriesId { get; }
        int RegisteredPlayers { get; }
        int MaxPlayers { get; }
        BLBaseGUID TournamentGuid { get; }
    }
}
