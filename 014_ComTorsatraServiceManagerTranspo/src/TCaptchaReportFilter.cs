/*
 * Captcha report filter in which every field is nullable, so any criterion can be left unset. A
 * player can be picked by login, by short id or by GUIDs, next to table, tournament, hand, faces,
 * results and a start-date range.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptchaReportFilter : TBaseFilter
    {
        public TGuid[]? captchaResults;
        public string[]? faces;
        public TGuid? gameSessionGuid;
        public long? hand;
        public THistoryGamerLogin? login;
        public TGuid[]? playerGuids;
        public THistoryGamerShortId? shortId;
        public TDateRange? startDate;
        public string? tableName;
        public TGuid? tournamentId;
        public string? tournamentName;
        public TGuid? tournamentPlayerId;
    }

}
