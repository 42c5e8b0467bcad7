/*
 * Holds one captcha record from the server transport as read-only properties, converting dates,
 * GUIDs, player info, tournament caption and progress events in the constructor. The presenter
 * reads the result, timer and events to decide what to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common
{
    internal class BLCaptchaInfo : BLBaseIdentifiableObject<TCaptchaInfo>
    {
        protected BLCaptchaInfo(TCaptchaInfo transport, IServer server): base(transport)
        {
            Player = transport.player.GetPublicPlayerInfo(server);
            TableName = transport.tableName;
            SessionStartDate = transport.sessionStartDate.GetDateTime();
            SessionFinishDate = transport.sessionFinishDate.GetDateTime();
            Hands = transport.hands;
            ClientType = transport.clientType.GetBaseGUID();
            CaptchaResult = transport.captchaResult.GetBaseGUID();
            Question = transport.question;
            Answer = transport.answer;
            TimerStart = transport.timerStart.GetDateTime();
            TimerPeriod = transport.timerPeriod;
            GameSessionId = transport.gameSessionGuid.GetBaseGUID();
            OperatingSystemType = transport.operatingSystemType.GetBaseGUID();

            if (transport.tournamentCaption != null)
                TournamentCaption = new TournamentCaptionData(transport.tournamentCaption, server);

            // A missing event list becomes an empty list, so Events is never null, and the
            // transport's order is kept.
            Events = transport.events != null
                ? transport.events.Select(progressEvent => new BLCaptchaProgressEvent(progressEvent)).ToList()
                : new List<BLCaptchaProgressEvent>();
        }

        public BLPublicPlayerInfo Player { get; }
        public string TableName { get; }
        public DateTime SessionStartDate { get; }
        public DateTime SessionFinishDate { get; }
        public int Hands { get; }
        public BLBaseGUID ClientType { get; }
        /// <summary>
        /// The presenter treats null as not yet asked; otherwise it compares this against the
        /// server's in-progress and passed result GUIDs.
        /// </summary>
        public BLBaseGUID CaptchaResult { get; }
        public string Question { get; }
        public string Answer { get; }
        public DateTime TimerStart { get; }
        /// <summary>
        /// Milliseconds; the presenter divides it by 1000 to get the timer length in seconds.
        /// </summary>
        public long TimerPeriod { get; }
        public BLBaseGUID GameSessionId { get; }
        public BLBaseGUID OperatingSystemType { get; }
        public TournamentCaptionData TournamentCaption { get; }
        public IReadOnlyList<BLCaptchaProgressEvent> Events { get; }
    }
}
