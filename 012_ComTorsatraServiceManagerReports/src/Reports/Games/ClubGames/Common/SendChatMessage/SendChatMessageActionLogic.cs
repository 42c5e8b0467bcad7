/*
 * Sends one chat message to a chosen set of poker tables. The constructor gathers the tables' IDs
 * and names, Call opens the message form on a shared bean, and the form can call Save through the
 * bean's callback. Save packs the stored IDs and the bean's current message into the transport
 * argument and sends it to the server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class SendChatMessageActionLogic
    {
        private readonly SendChatMessageBean bean;
        private readonly List<BLBaseGUID> tableIds; 
        private readonly IServer server;

        private SendChatMessageActionLogic(IServer server)
        {
            // Save is bound before tableIds is filled, but it only runs later, when the form calls
            // it.
            bean = new SendChatMessageBean { Save = Save };
            this.server = server;
        }
        public SendChatMessageActionLogic(IList<PokerTableGroupHistoryReport> tables, IServer server) : this(server)
        {
            tableIds = tables.Select(t => new BLBaseGUID((BLBaseGUID)t.Guid)).ToList();
            bean.TableNames = tables.Select(t => t.Name).ToList();
        }

        public void Call()
        {
            new SendChatMessageForm(bean).Show();
        }

        private void Save()
        {
            // Message is read when Save runs, so it holds whatever was in the bean at that moment.
            var args = new BLSendMessageToChatOfTableArgs(tableIds, bean.Message);
            new CasinoServiceMethodCall(MethodIdCM.SEND_MESSAGE_TO_CHAT_OF_TABLE, new object[] { args.CreateTransport() }, server).Call();
        }
    }
}
