/*
 * Holds one player wallet: total balance split into bonus, cash and game-bonus amounts, a
 * tournament-money pocket, default value, owner and flags. Nothing here enforces that the parts
 * add up to balance.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerWallet : TIdentifiableTransportObject
    {
        public TMoney balance;
        public TMoney bonus;
        public TMoney cash;
        public TMoney defaultValue;
        public TMoney gameBonus;
        public TGuid playerGuid;
        public string playerLogin;
        public bool preferred;
        public TPocketMoney tournamentMoney;
        public bool visible;
        public TGuid walletType;
    }
}
