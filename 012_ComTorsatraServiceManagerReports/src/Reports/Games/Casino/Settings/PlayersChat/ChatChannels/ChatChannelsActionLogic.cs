/*
 * Runs the chat channel editor. It builds a ChatChannelsBean, opens ChatChannelsForm on it, and
 * loads the server's channels asynchronously. LoadCompleted fills the bean with the originals and
 * edited clones, then reports through OnLoad. Save, placed on the bean as a delegate, sends the
 * whole ChatChannels list; SaveCompleted reports through OnSave and shows any logic errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels
{
    internal class ChatChannelsActionLogic
    {
        private readonly IServer server;
        private readonly ChatChannelsBean bean;
        private readonly BLBaseGUID chatChannelId;

        /// <summary>
        /// Edit mode: the given id is copied and later used to preselect that channel once the list
        /// is loaded.
        /// </summary>
        public ChatChannelsActionLogic(BLBaseGUID chatChannelId, IServer server)
            : this(OperationType.Edit, server)
        {
            this.chatChannelId = new BLBaseGUID(chatChannelId);
        }

        public ChatChannelsActionLogic(IServer server)
            : this(OperationType.Create, server)
        {
        }

        private ChatChannelsActionLogic(OperationType operationType, IServer server)
        {
            this.server = server;
            // One bean is built per logic object. Its face names come from the keys of the session
            // cache's faces dictionary for this server, and its Save points at this class's Save
            // method.
            bean = new ChatChannelsBean
                       {
                           OperationType = operationType,
                           Faces = SessionDataCache.Instance[server].FacesDictionary.Keys,
                           Save = Save
                       };
        }

        public void Call()
        {
            var form = new ChatChannelsForm(bean);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CHAT_CHANNELS, server, typeof(BLChatChannelEditable), LoadCompleted);
            // Show runs right after the load request starts, so the form appears before the
            // channel list arrives.
            form.Show();
        }

        private void LoadCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var chatChannels = eventArgs.Objects;
                if (chatChannels.Any())
                {
                    // Originals are kept by Guid in InitialChatChannels, while ChatChannels
                    // receives clones, so edits made on the list leave the originals unchanged. A
                    // repeated Guid, as judged by BLBaseGUID equality, makes Add throw.
                    bean.InitialChatChannels = new Dictionary<BLBaseGUID, BLChatChannelEditable>(chatChannels.Count);
                    IDictionary<BLBaseGUID, BLChatChannelEditable> copiedChatChannels = new Dictionary<BLBaseGUID, BLChatChannelEditable>(chatChannels.Count);
                    foreach (BLChatChannelEditable chatChannel in chatChannels)
                    {
                        bean.InitialChatChannels.Add(chatChannel.Guid, chatChannel);
                        copiedChatChannels.Add(chatChannel.Guid, chatChannel.Clone());
                    }
                    bean.ChatChannels = copiedChatChannels.Values.ToList();
                    if (chatChannelId != null && copiedChatChannels.ContainsKey(chatChannelId))
                    {
                        bean.SelectedChatChannel = copiedChatChannels[chatChannelId];
                    }
                }
                else
                {
                    // An empty result gives an empty list, and InitialChatChannels stays unset.
                    bean.ChatChannels = new List<BLChatChannelEditable>();
                }
            }
            // OnLoad is called only when a handler is set, and also when loading failed, with
            // false.
            if (bean.OnLoad != null)
            {
                bean.OnLoad(eventArgs.IsLoaded);
            }
        }

        private void Save()
        {
            // The full ChatChannels list is converted and sent, not only the changed channels.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CHAT_CHANNELS, server,
                new object[] { TLConverter.PrepareBizObjectListToTransportArray<TChatChannel, BLChatChannelEditable>(bean.ChatChannels) },
                typeof(BLChatChannel), SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (bean.OnSave != null)
            {
                bean.OnSave(eventArgs.IsLoaded);
            }
            if (eventArgs.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
            }
        }
    }
}
