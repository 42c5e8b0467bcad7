/*
 * Holds the date and text of one captcha progress step, copied from a transport event; the
 * presenter lists these as the captcha's events.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common
{
    internal class BLCaptchaProgressEvent
    {
        public BLCaptchaProgressEvent(TCaptchaProgressEvent transport)
        {
            Date = transport.date.GetDateTime();
            Text = transport.text;
        }

        public DateTime Date { get; }
        public string Text { get; }
    }
}
