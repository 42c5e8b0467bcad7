/*
 * A dated text entry; TCaptchaHistoryRow and TCaptchaInfo hold arrays of these as their event
 * lists.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptchaProgressEvent : TBaseTransportObject
    {
        public DateTime? date;
        public string? text;
    }

}
