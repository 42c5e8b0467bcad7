/*
 * Chooses the report table class for a transport details table by its runtime subtype. It is
 * called for counter rows and again, recursively, for the nested details of random bonus records.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    internal static class PromotionDetailsTableFactory
    {
        public static IPromotionDetailsTable CreateDetailsTable(TAbstractPromotionDetailsTable promotionDetailsTable, IServer server)
        {
            // Only the random-bonuses table needs the server, because its records convert rewards
            // and money. Any other subtype, including a null argument, which matches no type
            // pattern, falls to default and throws ArgumentOutOfRangeException.
            switch (promotionDetailsTable)
            {
                case TRandomBonusesDetailsTable randomBonusesDetailsTable:
                    return new RandomBonusesDetailsTable(randomBonusesDetailsTable, server);

                case TTicketBonusesDetailsTable ticketBonusesDetailsTable:
                    return new TicketBonusesDetailsTable(ticketBonusesDetailsTable);

                case TGameBonusesDetailsTable gameBonusesDetailsTable:
                    return new GameBonusesDetailsTable(gameBonusesDetailsTable);

                default:
                    throw new ArgumentOutOfRangeException(nameof(promotionDetailsTable));
            }
        }
    }
}
