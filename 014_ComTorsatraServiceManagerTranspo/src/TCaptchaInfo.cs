using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Full captcha detail that joins the session context (game session, table, tournament caption,
    /// client and OS type, session start and finish) with the round itself (question, answer,
    /// result, events and timer). hands is a plain int, so it reads 0 when unset, while the other
    /// reference fields read null.
    /// </summary>
    public class TCaptchaInfo : TIdentifiableTransportObject
    {
        public string? answer;
        public TGuid? captchaResult;
        public TGuid? clientType;
        public TCaptchaProgressEvent[]? events;
        public TGuid? gameSessionGuid;
        public int hands;
        public TInitiator? initiator;
        public TGuid? operatingSystemType;
        public TPublicPlayerInfo? player;
        public string? question;
        public DateTime? sessionFinishDate;
        public DateTime? sessionStartDate;
        public string? tableName;
        public long timerPeriod;
        public DateTime? timerStart;
        public TTournamentCaptionData? tournamentCaption;
    }

}
