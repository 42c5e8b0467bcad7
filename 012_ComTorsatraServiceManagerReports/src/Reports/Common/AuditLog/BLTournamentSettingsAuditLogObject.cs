/*
 * Audit log object for tournament settings. It adds caption data built with the server, from which
 * the report descriptor produces the object's display text.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using TransportLayer;
    using Games.Tournaments.Common.Tournament.Settings.CaptionData;

    internal class BLTournamentSettingsAuditLogObject : BLAuditLogObject
    {
        public BLTournamentSettingsAuditLogObject(TTournamentSettingsAuditLogObject transport, IServer server) : base(transport)
        {
            TournamentSettingsCaptionData = new TournamentSettingsCaptionData(transport.caption, server);
        }

        public TournamentSettingsCaptionData TournamentSettingsCaptionData { get; }
    }
}
