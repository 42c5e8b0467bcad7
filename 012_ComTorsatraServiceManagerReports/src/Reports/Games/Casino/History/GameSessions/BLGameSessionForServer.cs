/*
 * Presents a player game session with the server view's column order. All values and their
 * conversion come from the base session. This class only lists 28 base properties, the same
 * sequence as the player variant plus JackpotFee.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [ClassVersion("1.21")]
    internal class BLGameSessionForServer : BLGameSession
    {
        protected BLGameSessionForServer(TPlayerGameSession session,
                                         IServer server)
            : base(session, server)
        {
        }

        /// <summary>
        /// JackpotFee sits between GainLossPercent and Comppoints, the only difference from the
        /// player variant's list. For gold jackpot games the value is null, because the base
        /// constructor skips it in that case.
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
                        "JackpotFee",
                        "Comppoints",
                        "Comment",
                        "IpAddresses",
                        "LoginDeviceIds",
                        "Clients",
                        "OperatingSystems"
                    };
        }

        protected BLGameSessionForServer()
        {
        }
    }
}
