/*
 * Builds the row data for one player in a suspicious poker session. The player and opponent
 * records go to the SuspiciousPokerGamerInfo base, and the player's registration date is added as
 * a DateTime.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions
{
    class SuspiciousPokerGameSessionGamerInfo : SuspiciousPokerGamerInfo
    {
        public SuspiciousPokerGameSessionGamerInfo(TSuspiciousPokerGameSessionGamerInfo tPlayerInfo, TSuspiciousPokerGameSessionGamerInfo tOpponentInfo, IServer server)
            : base(tPlayerInfo, tOpponentInfo, server)
        {
            // Only the player record's regDate is converted, through TLConverterBase.GetDateTime.
            // Because it is read here, tPlayerInfo must not be null.
            this.RegistrationDate = TLConverterBase.GetDateTime(tPlayerInfo.regDate);
        }

        public DateTime RegistrationDate { get; }
    }
}
