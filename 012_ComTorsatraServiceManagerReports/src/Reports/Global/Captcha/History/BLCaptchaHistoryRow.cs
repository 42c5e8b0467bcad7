/*
 * A business-layer row for one captcha attempt, built from its transport form. Assign later
 * overwrites the changeable fields from a live BLCaptchaInfo and recomputes the answer time from
 * the progress events.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal class BLCaptchaHistoryRow : BLBaseIdentifiableObject<TCaptchaHistoryRow>
    {
        public BLCaptchaHistoryRow(TCaptchaHistoryRow transport) : base(transport)
        {
            Answer = transport.answer;
            AnswerTime = transport.answerTime;
            CaptchaResult = TLConverterBase.GetBaseGUID(transport.captchaResult);
            Initiator = TLConverter.GetInitiator(transport.initiator);
            Question = transport.question;
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            TimerPeriod = transport.timerPeriod;
            TimerStart = TLConverterBase.GetDateTime(transport.timerStart);
            // Unlike the history's Rows, Events stays null when the transport has no events.
            if (transport.events != null) {
                Events = transport.events.Select(progressEvent => new BLCaptchaProgressEvent(progressEvent)).ToList();
            }
        }

        /// <summary>
        /// Initiator and StartDate are left as they came from the transport, and the Events
        /// property takes the same list reference that info holds.
        /// </summary>
        public void Assign(BLCaptchaInfo info)
        {
            Answer = info.Answer;
            CaptchaResult = info.CaptchaResult;
            Question = info.Question;
            TimerPeriod = info.TimerPeriod;
            TimerStart = info.TimerStart;
            Events = info.Events;
            // An answer time needs at least two events and a non-empty answer. It is the whole
            // seconds between the first and last event, so 12:00:00 to 12:00:37.8 gives 37.
            // Otherwise it becomes null.
            if (Events != null && Events.Count > 1 && !string.IsNullOrEmpty(Answer)) {
                TimeSpan span = Events.Last().Date - Events.First().Date;
                AnswerTime = (int)span.TotalSeconds;
            } else {
                AnswerTime = null;
            }
        }

        public string Answer { get; private set; }
        public int? AnswerTime { get; private set; }
        public BLBaseGUID CaptchaResult { get; private set; }
        public BLInitiator Initiator { get; }
        public string Question { get; private set; }
        public DateTime StartDate { get; }
        public long TimerPeriod { get; private set; }
        public DateTime TimerStart { get; private set; }
        public IReadOnlyList<BLCaptchaProgressEvent> Events { get; private set; }
    }
}
