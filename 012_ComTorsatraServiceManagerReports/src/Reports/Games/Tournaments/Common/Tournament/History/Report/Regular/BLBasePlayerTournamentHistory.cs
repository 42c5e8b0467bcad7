/*
 * Exposes the tournament GUID, settings ID and status name that the sit'n'go player history base
 * already holds, under tournament-specific column names, so a regular tournament player row adds
 * no data of its own.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;

internal abstract class BLBasePlayerTournamentHistory : BLBasePlayerSitNGoHistory
{
    [CommonCategory]
    [DisplayText("Tournament ID")]
    public BLBaseGUID TournamentId => TournamentGuid;

    [CommonCategory]
    [DisplayText("Tournament setting ID")]
    public BLBaseGUID TournamentSettingId => SettingsId;

    [CommonCategory]
    [DisplayText("Tournament status")]
    public string TournamentStatus => StatusName;

    protected BLBasePlayerTournamentHistory()
    {
    }

    /// <summary>
    /// Hands the transport record to the base, which fills every column.
    /// </summary>
    protected BLBasePlayerTournamentHistory(TPokerTournamentPlayerHistory obj, IServer server)
        : base(obj, server)
    {
    }
}
