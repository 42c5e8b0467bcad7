/*
 * Captcha report row: one round's question, answer, result and nullable answer time, together with
 * the player, hand, table, tournament caption and tournament player, a game meta type, and a boost
 * flag that is false by default.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptchaReportRow : TIdentifiableTransportObject
    {
        public string? answer;
        public int? answerTime;
        public bool boost;
        public TGuid? captchaResult;
        public TGuid? gameMetaType;
        public TGuid? gameSessionGuid;
        public long? hand;
        public TInitiator? initiator;
        public TPublicPlayerInfo? player;
        public string? question;
        public DateTime? startDate;
        public string? tableName;
        public TTournamentCaptionData? tournamentCaption;
        public TGuid? tournamentPlayerGuid;
    }

}
