/*
 * Holds a range of prepaid card numbers as a low and a high string and converts it to and from its
 * transport type. Both bounds are copied field by field in each direction, and no checks are made.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common
{
    internal class BLPrepaidCardsRange : ITransportable<TPrepaidCardsRange>
    {
        private string highCardNumber;
        private string lowCardNumber;

        public BLPrepaidCardsRange() { }
        /// <summary>
        /// The arguments are ordered low first, then high. Neither value is compared or checked, so
        /// the range is kept exactly as given.
        /// </summary>
        public BLPrepaidCardsRange(string lowCardNumber, string highCardNumber)
        {
            this.highCardNumber = highCardNumber;
            this.lowCardNumber = lowCardNumber;
        }

        public BLPrepaidCardsRange(TPrepaidCardsRange range)
        {
            highCardNumber = range.highCardNumber;
            lowCardNumber = range.lowCardNumber;
        }

        public string HighCardNumber { get => highCardNumber; set => highCardNumber = value; }
        public string LowCardNumber { get => lowCardNumber; set => lowCardNumber = value; }

        /// <summary>
        /// Builds a new transport object each time it is called. The bounds are copied as they
        /// stand, so a default-constructed range sends null for both.
        /// </summary>
        public TPrepaidCardsRange CreateTransport() => new TPrepaidCardsRange
        {
            highCardNumber = highCardNumber,
            lowCardNumber = lowCardNumber
        };
    }
}
