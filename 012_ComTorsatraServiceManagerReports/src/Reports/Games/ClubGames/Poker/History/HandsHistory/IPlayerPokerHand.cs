/*
 * Read-only contract for a player's poker hand: game session id and captcha flag.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal interface IPlayerPokerHand
    {
        BLBaseGUID GameSessionId { get; }

        bool HasCaptcha { get; }
    }
}
