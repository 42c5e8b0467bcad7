/*
 * Builds a read-only business object for a captcha history from its transport form. GUIDs and the
 * player are converted through the TLConverter helpers, and each transport row is wrapped in a
 * BLCaptchaHistoryRow. The presenter reads GameSessionId to choose between table and tournament
 * display.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal class BLCaptchaHistory
    {
        public BLCaptchaHistory(TCaptchaHistory transport, IServer server)
        {
            CanAskCaptcha = transport.canAskCaptcha;
            ClientType = TLConverterBase.GetBaseGUID(transport.clientType);
            GameSessionId = TLConverterBase.GetBaseGUID(transport.gameSessionGuid);
            OperatingSystemType = TLConverterBase.GetBaseGUID(transport.operatingSystemType);
            Player = TLConverter.GetPublicPlayerInfo(transport.player, server);
            TableName = transport.tableName;
            // TournamentCaption stays null when the transport has no caption.
            if (transport.tournamentCaption != null) {
                TournamentCaption = new TournamentCaptionData(transport.tournamentCaption, server);
            }
            // Rows is never null: a missing transport list becomes an empty list, so callers can
            // enumerate it without a check.
            Rows = (transport.rows != null)
                ? transport.rows.Select(progressEvent => new BLCaptchaHistoryRow(progressEvent)).ToList()
                : new List<BLCaptchaHistoryRow>();
        }

        public bool CanAskCaptcha { get; }
        public BLBaseGUID ClientType { get; }
        public BLBaseGUID GameSessionId { get; }
        public BLBaseGUID OperatingSystemType { get; }
        public BLPublicPlayerInfo Player { get; }
        public string TableName { get; }
        public TournamentCaptionData TournamentCaption { get; }
        public IReadOnlyList<BLCaptchaHistoryRow> Rows { get; }
    }
}
