/*
 * Report row with a string label and opening, closing and turnover TMoney amounts; it has no
 * logic.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccAffiliatesWebmasterPayments : TIdentifiableTransportObject
    {
        public TMoney closingBalance;

        public TMoney openingBalance;

        public string rowName;

        public TMoney totalTurnover;
    }
}
