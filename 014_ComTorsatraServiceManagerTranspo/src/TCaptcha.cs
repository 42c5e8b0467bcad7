/*
 * Captcha instance: start date, a nullable answer time in seconds, the initiator, a nickname and a
 * status GUID.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptcha : TIdentifiableTransportObject
    {
        public int? answerTimeSeconds;
        public TInitiator? initiator;
        public string? nickname;
        public DateTime? startDate;
        public TGuid? status;
    }

}
