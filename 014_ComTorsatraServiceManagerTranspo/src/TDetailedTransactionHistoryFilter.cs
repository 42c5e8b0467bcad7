/*
 * Wallet filter over detailed transaction history. It has amount ranges for cash, bonus, game
 * bonus, tournament money and tournament tickets, and ranges for initial balance and initial bonus
 * balance. It also matches on date, a details mask, operation types, initiators, an id list and
 * user ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDetailedTransactionHistoryFilter : TWalletsFilter
    {
        public TDecimalRange bonusAmount;
        public TDecimalRange cashAmount;
        public TDateRange date;
        public string detailsMask;
        public TDecimalRange gameBonusAmount; 
        public TGuid[] idList;
        public TDecimalRange initialBalance;
        public TDecimalRange initialBonusBalance;
        public TInitiatorFilter[] initiators;
        public TGuid[] operationTypes;
        public TDecimalRange tournamentMoneyAmount;
        public TDecimalRange tournamentTicketAmount;
        public TGuid[] userIds;
    }
}
