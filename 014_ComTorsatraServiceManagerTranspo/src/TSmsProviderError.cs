/*
 * Records one SMS sending error with its nullable date, masked phone and text.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSmsProviderError
        : TBaseTransportObject
    {
        public DateTime? date;
        public String maskedPhone;
        public String text;
    }
}
