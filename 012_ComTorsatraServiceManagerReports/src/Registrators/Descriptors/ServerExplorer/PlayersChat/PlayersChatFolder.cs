/*
 * Groups the three players-chat descriptors under a "Players chat" folder, passing them to the
 * ReportFolder base in the order chat channels, messages history, advertisements.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayersChat
{
    public class PlayersChatFolder : ReportFolder
    {

        public PlayersChatFolder()
            : base("Players chat",
                new ChatChannelsDescriptor(),
                new SlotChatMessagesDescriptor(),
                new AdvertisementsDescriptor()
            ) { }
    }
}
