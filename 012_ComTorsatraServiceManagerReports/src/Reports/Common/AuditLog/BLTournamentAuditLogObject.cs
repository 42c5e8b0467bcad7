/*
 * Audit log object for a tournament. It adds caption data built with the server, which decides the
 * tournament link and its display text, and the game meta type converted to a GUID.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using BizLogic;
    using Games.Tournaments.Common.Tournament.CaptionData;
    using TransportLayer;

    internal class BLTournamentAuditLogObject : BLAuditLogObject
    {
        public BLTournamentAuditLogObject(TTournamentAuditLogObject transport, IServer server) : base(transport)
        {
            TournamentCaptionData = new TournamentCaptionData(transport.caption, server);
            GameMetaType = TLConverterBase.GetBaseGUID(transport.gameMetaType);
        }

        public BLBaseGUID GameMetaType { get; }

        public TournamentCaptionData TournamentCaptionData { get; }
    }
}
