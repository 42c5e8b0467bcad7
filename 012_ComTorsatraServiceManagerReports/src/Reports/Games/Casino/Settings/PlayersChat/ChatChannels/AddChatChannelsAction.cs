/*
 * Adds a server-level command that opens the chat channel editor in create mode, since the
 * one-argument ChatChannelsActionLogic constructor sets OperationType.Create. Caption and
 * permission share one text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
    internal class AddChatChannelsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Add chat channel";
        }

        protected override string Permission
        {
            get { return "Add chat channel"; }
        }

        protected override void Execute(IServer server)
        {
            new ChatChannelsActionLogic(server).Call();
        }
    }
}
