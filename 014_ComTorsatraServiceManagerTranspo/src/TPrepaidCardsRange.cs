/*
 * Card number range given by a low and a high string bound.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPrepaidCardsRange : TBaseTransportObject
    {
        public string? highCardNumber;
        public string? lowCardNumber;
    }
}
