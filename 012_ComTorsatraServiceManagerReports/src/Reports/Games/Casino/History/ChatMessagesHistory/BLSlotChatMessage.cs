using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory
{
    [ClassVersion("1.2")]
    class BLSlotChatMessage : BLReportBase
    {
        #region constants

        /// <summary>
        /// Read once, when the type is first used. A later change of resource culture does not
        /// alter this text for messages created afterwards.
        /// </summary>
        private static readonly string HOUSE = Resources.HOUSE;
        #endregion

        protected BLSlotChatMessage()
        { }

        protected BLSlotChatMessage(TChatMessage transport, IServer server) : base(transport, server)
        {
            //Request excludes any messages which sender name isn't about to be retrieved.
            //Date is sent in invariant culture which is deserialized by our transport manager properly.
            Date = TLConverterBase.GetDateTime(transport.date);

            //Network might not be known, and the parser doesn't send ActivationFace field.
            Face = transport.network;

            //Chanel name
            ChannelName = transport.channelName;

            //ShortID.
            ShortId = new ShortId(transport.senderShortId);

            //Sender can be absent, in which case we assume its a house.
            //We do not transfer any data about connection as was supplied in the old report, as the
            //only way provided to retrieve this data (GALTERIO.CHATCONNECTIONS) is to retrieve it sequentially
            //in the loop. But this is extremely heavy and hard to say when the last status update has been made -
            //as next status update replaces previous one, we don't even know when connection stopped at all.
            BLGUID office = TLConverter.GetGUID(server, transport.senderId);
            // A null sender name shows as HOUSE with no link. A named sender is linkable only when
            // its ID resolved to an office GUID; the GUID is kept in either case.
            Sender = transport.sender != null ?
                new PlayerExplorerLink(office, transport.sender, office != null) :
                new PlayerExplorerLink(office, HOUSE, false);

            //Message in the sender was transfered without paragraph marks, but we don't bother to transfer it.
            Text = StringUtils.ReplaceEndsOfLines(transport.text);
        }

        #region properties
        /// <summary>
        /// Constracts and returns report caption.
        /// </summary>
        /// <returns>String with the caption.</returns>
        public override string GetCaption()
        {
            // Every row gets the same caption, whatever the message contains.
            return "Message";
        }

        #region Common category
        /// <summary>
        ///Gets date when a message was sent.
        /// </summary>
        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        /// <summary>
        /// Gets a face name (if is not NULL).
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        /// <summary>
        /// Gets a channel name (if is not NULL).
        /// </summary>
        [CommonCategory]
        [DisplayText("Channel name")]
        public string ChannelName { get; }

        /// <summary>
        /// Gets the gamer short ID (if is not NULL).
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        /// <summary>
        /// Gets a message sender (or "House" if sender is unknown).
        /// </summary>
        [CommonCategory]
        [DisplayText("Sender")]
        [ShowLinkButton]
        [MemoString]
        public PlayerExplorerLink Sender { get; }

        /// <summary>
        /// Gets the message text.
        /// </summary>
        [CommonCategory]
        [DisplayText("Message text")]
        [MemoString]
        public string Text { get; }
        #endregion
        #endregion

        public override string[] GetOrderProperties()
        {
            // Sets the column order. Names come from nameof, so renaming a property updates this
            // list, but an entry must still be added for any new property.
            return new string[] { nameof(Date), nameof(Face), nameof(ChannelName), nameof(ShortId), nameof(Sender), nameof(Text) };
        }
    }
}
