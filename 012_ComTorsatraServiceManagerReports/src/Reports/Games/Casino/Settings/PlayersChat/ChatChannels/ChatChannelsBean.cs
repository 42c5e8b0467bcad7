using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
    /// <summary>
    /// Shared state between ChatChannelsActionLogic and its form. The logic fills in the mode,
    /// faces and channel lists and puts its own Save method on Save. It reports results through
    /// OnLoad and OnSave when they are set.
    /// </summary>
    internal class ChatChannelsBean
    {
        public OperationType OperationType { get; set; }

        public ICollection<string> Faces { get; set; }

        public IDictionary<BLBaseGUID, BLChatChannelEditable> InitialChatChannels { get; set; }

        public ICollection<BLChatChannelEditable> ChatChannels { get; set; }

        public BLChatChannelEditable SelectedChatChannel { get; set; }

        public Reports.Common.BoolHandler OnLoad { get; set; }

        public Reports.Common.BoolHandler OnSave { get; set; }

        public Reports.Common.SimpleHandler Save { get; set; }
    }
}
