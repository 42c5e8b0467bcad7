/*
 * Chat history of one game. The constructor wraps each transport message in a BLChatMessage and
 * collects the distinct non-dealer senders, which ContainsSender then searches. As a collection
 * item it uses its name for both the description and the caption.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class BLGameChatHistory : BLBaseSMObject, ICollectionItem
    {
        private readonly List<BLChatMessage> messages = new List<BLChatMessage>();
        private readonly List<string> senders = new List<string>();

        public BLGameChatHistory(TGameChatHistory transport, IServer server) : base(transport, server)
        {
            Name = transport.name;
            // A null message array leaves both lists empty.
            if (transport.messages != null)
            {
                for (var i = 0; i < transport.messages.Length; i++)
                {
                    var transportMessage = transport.messages[i];

                    var chatMessage = new BLChatMessage(transportMessage, server);
                    messages.Add(new BLChatMessage(transportMessage, server));

                    // Dealer lines are skipped, and each sender is stored once, in order of first
                    // appearance.
                    if (chatMessage.Dealer == false && !senders.Contains(chatMessage.Sender))
                        senders.Add(chatMessage.Sender);
                } 
            }
        }

        /// <summary>
        /// Substring match that ignores case, so "ace" finds the sender "PokerAce".
        /// </summary>
        public bool ContainsSender(string nickname) =>  senders.Any(sender => sender.IndexOf(nickname, System.StringComparison.InvariantCultureIgnoreCase) >= 0);

        public string Name { get; }

        public IReadOnlyList<BLChatMessage> Messages => messages.AsReadOnly();

        BLBaseGUID ICollectionItem.Guid => this.Guid;

        string ICollectionItem.GetDescription() => Name;

        public override string GetCaption() => Name;
    }
}
