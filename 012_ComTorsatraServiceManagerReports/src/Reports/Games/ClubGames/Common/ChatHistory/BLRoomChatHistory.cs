/*
 * Chat history of a room. The constructor wraps each game history from the transport in a
 * BLGameChatHistory, keeping their order, and exposes them read-only together with the room name.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class BLRoomChatHistory : BLBaseSMObject
    {
        private readonly List<BLGameChatHistory> gamesChatHistory;
        private readonly string name;
        
        protected BLRoomChatHistory(TRoomChatHistory transport, IServer server) : base(transport, server)
        {
            this.name = transport.name;

            this.gamesChatHistory = new List<BLGameChatHistory>();
            // The games array is iterated directly, so it must not be null.
            foreach (var gameChatHistory in transport.games)
            {
                this.gamesChatHistory.Add(new BLGameChatHistory(gameChatHistory, server));
            }
        }

        public ICollection<BLGameChatHistory> GamesChatHistory => gamesChatHistory.AsReadOnly();

        public string Name => name;
    }
}
