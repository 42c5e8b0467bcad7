/*
 * One captcha round in a history: question and answer, result GUID, progress events, initiator and
 * start date, plus a timer given by timerStart and a long timerPeriod.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptchaHistoryRow : TIdentifiableTransportObject
    {
        public string? answer;
        public int? answerTime;
        public TGuid? captchaResult;
        public TCaptchaProgressEvent[]? events;
        public TInitiator? initiator;
        public string? question;
        public DateTime? startDate;
        public long timerPeriod;
        public DateTime? timerStart;
    }

}
