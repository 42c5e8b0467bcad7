using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class BLSlotChatMessageFilter : BLReportBaseFilter
    {
        #region constructors
        protected BLSlotChatMessageFilter()
        { }

        protected BLSlotChatMessageFilter(IServer server) : base(server)
        { }

        /// <summary>
        /// Deserialization constructor. All restoring is left to the base class; this class reads
        /// nothing here itself.
        /// </summary>
        protected BLSlotChatMessageFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        { }
        #endregion

        #region properties
        #region Main category

        /// <summary>
        /// Gets or sets period the data should be selected in.
        /// </summary>
        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Gets or sets the app/network name (can be null)
        /// </summary>
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        /// <summary>
        /// Gets or sets a channel name (empty for DataWatch sourced messages).
        /// </summary>
        [FilterCategory]
        [DisplayText("Channel name")]
        [EditMaskString(EditMaskKeys.MaxLength128)]
        public string ChannelName
        {
            get { return channelName; }
            set { channelName = value; }
        }

        /// <summary>
        /// Gets or sets sender nickname.
        /// </summary>
        [FilterCategory]
        [DisplayText("Sender")]
        [EditMaskString(EditMaskKeys.MaxLength128)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Sender
        {
            get { return sender; }
            set { sender = value; }
        }

        /// <summary>
        /// Gets or sets sender ShortId.
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Integer)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> SenderShortId
        {
            get { return senderShortId; }
            set { senderShortId = value; }
        }

        /// <summary>
        /// Gets or sets message text (can be null for DataWatch sources because of redundant EOLs).
        /// </summary>
        [FilterCategory]
        [DisplayText("Message text")]
        [EditMaskString(EditMaskKeys.MaxLength128)]
        public string MessageText
        {
            get { return messageText; }
            set { messageText = value; }
        }

        #endregion
        #endregion

        #region members
        //Backing fields for filter properties.
        private BLDateTimeRange date;
        /// <summary>
        /// No defaults are set here. A filter built by the parameterless constructor starts with
        /// every criterion null.
        /// </summary>
        private FaceFilter faceNames;
        private string channelName;

        //We decided not to alter this filter unlike the others, once it was created.
        //Reason is that in new env this report has become similar to Player chat history
        //(TChatConnections also transfer DBName and Status values which this report doesn't have
        //to retrieve is it used for illustration purposes) and any changes to filter design should
        //be delicately adopted between both reports - we rather shall not touch this filter than
        //spoil the filters for both reports.
        [QueryFilterSelector(QueryFilterTypeKey.ChatMessageSenderName)]
        private UploadFilterData<string> sender;
        /// <summary>
        /// Short IDs use the shared gamer short ID selector, unlike the chat-specific sender
        /// selector above.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
        private UploadFilterData<int?> senderShortId;
        /// <summary>
        /// A plain string with no upload list or selector, unlike Sender and SenderShortId. It has
        /// the same length mask as ChannelName.
        /// </summary>
        private string messageText;
        #endregion

        public override object GetTransport()
        {
            TSlotChatMessageFilter filter = new TSlotChatMessageFilter
            {
                datePeriod = TLConverter.PrepareDateRange(date),
                faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
                channelName = TLConverter.PrepareString(channelName),
                text = TLConverter.PrepareString(messageText),
                senderNickname = new TChatMessageSenderName(),
                senderShortId = new TGamerShortId()
            };
            SetUploadFilterData(sender, filter.senderNickname);
            SetUploadFilterData(senderShortId, filter.senderShortId);
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Filter editor order. Sender comes before SenderShortId here, while the report
            // columns put Short ID before Sender.
            return new string[] { nameof(Date), nameof(FaceNames), nameof(ChannelName), nameof(Sender), nameof(SenderShortId), nameof(MessageText) };
        }
    }
}
