/*
 * Presents a player game session with a fixed column order. All values and their conversion come
 * from the base session. This class only chooses which base properties appear and in what
 * sequence: 27 columns, with no jackpot fee column.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [ClassVersion("1.22")]
    internal class BLGameSessionForPlayer : BLGameSession
    {
        protected BLGameSessionForPlayer(TransportLayer.TPlayerGameSession session,
                                         IServer server)
            : base(session, server)
        {
        }

        /// <summary>
        /// Entries are plain property-name strings, so each must match a base property name
        /// exactly. Unlike the server variant, JackpotFee is not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return
                new string[]
                    {
                        "GameSessionId",
                        "StartDate",
                        "EndDate",
                        "Face",
                        "AvailabilityTypeName",
                        "Game",
                        "CurrencyCode",
                        "GameTable",
                        "RoomName",
                        "RoundsCount",
                        "PlayerShortId",
                        "PlayerLogin",
                        "PlayerNickname",
                        "InitialBalance",
                        "BuyIn",
                        "Bets",
                        "Payouts",
                        "Payout",
                        "ClosingBalance",
                        "GainLossAmount",
                        "GainLossPercent",
                        "Comppoints",
                        "Comment",
                        "IpAddresses",
                        "LoginDeviceIds",
                        "Clients",
                        "OperatingSystems"
                    };
        }

        protected BLGameSessionForPlayer()
        {
        }
    }
}
