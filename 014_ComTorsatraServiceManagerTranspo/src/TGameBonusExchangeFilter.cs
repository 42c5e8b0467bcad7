/*
 * Narrows game-bonus exchanges within the inherited period by faces, bonus id, initiators,
 * operation types and player login, nickname or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameBonusExchangeFilter : TWalletsRepPeriodFilter
    {
        public string[] faces;
        public TGuid gameBonusId;
        public TInitiatorFilter[] initiators;
        public TGuid[] operationTypes;
        public TPlayerLogin playerLogin;
        public TPlayerNickname playerNickName;
        public TPlayerShortId playerShortId;
    }
}
