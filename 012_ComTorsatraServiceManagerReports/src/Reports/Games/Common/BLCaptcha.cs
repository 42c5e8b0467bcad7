/*
 * Wraps a captcha transport object as a read-only business-logic object. The base class receives
 * the transport itself, and the constructor converts each transport field once into a get-only
 * property, using the shared converters for the initiator, the date and the status. None of the
 * values can change after construction.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common
{
    class BLCaptcha : BLBaseIdentifiableObject<TCaptcha>
    {
        public BLCaptcha(TCaptcha transport) : base(transport)
        {
            AnswerTimeSeconds = transport.answerTimeSeconds;
            Initiator = TLConverter.GetInitiator(transport.initiator);
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            Status = TLConverterBase.GetBaseGUID(transport.status);
            Nickname = transport.nickname;
        }

        /// <summary>
        /// The property is nullable, so a missing answer time can be carried as null rather than as
        /// zero.
        /// </summary>
        public int? AnswerTimeSeconds { get; }

        public BLInitiator Initiator { get; }

        public DateTime StartDate { get; }

        public BLBaseGUID Status { get; }

        public string Nickname { get; }
    }
}
