/*
 * One read-only row of the player notification list report, built from
 * TPlayerNotificationListItem. Properties with CommonCategory and DisplayText become columns,
 * ordered by GetOrderProperties. StartDate, FinishedDate and Finisher carry no display attributes
 * and are not in that order list. The constructor maps status and type ids to enums through the
 * inherited Constants. It reuses the filter and schedule models and takes the message text and
 * link only when a message is present.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    [ClassVersion("1.4")]
    internal class BLPlayerNotificationListItem : BLReportBase
	{
        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("g")]
        public DateTime CreationDate { get; }

        [CommonCategory]
        [DisplayText("Creator")]
        public string Creator { get; }

        [CommonCategory]
        [DisplayText("Schedule")]
        public BLPlayerNotificationSchedule Schedule { get; }

        [CommonCategory]
        [DisplayText("Filter")]
        public BLPlayerNotificationFilter Filter { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public IReadOnlyList<PlayerNotificationType> NotificationTypes { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public MessageStatus Status { get; }

        [CommonCategory]
        [DisplayText("Message")]
        public string Message { get; }

        [CommonCategory]
        [DisplayText("Link to")]
        public BLInternalLink Link { get; }

        [CommonCategory]
        [DisplayText("Views")]
        public int Views { get; }

        [CommonCategory]
        [DisplayText("Clicks")]
        public int Clicks { get; }

        [CommonCategory]
        [DisplayText("Sendings")]
        public int Sendings { get; }

        /// <summary>
        /// These have no display attributes, so they are not among the report columns.
        /// </summary>
        public DateTime StartDate { get; }
        public DateTime FinishedDate { get; }

        public BLInitiator Finisher { get; }

        /// <summary>
        /// Every row returns the same fixed caption.
        /// </summary>
        public override string GetCaption()
        {
            return "Player Notification";
        }

        /// <summary>
        /// The order lists 11 of the displayed properties, from CreationDate through Sendings.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(CreationDate),
                nameof(Creator),
                nameof(Schedule),
                nameof(Filter),
                nameof(NotificationTypes),
                nameof(Status),
                nameof(Message),
                nameof(Link),
                nameof(Views),
                nameof(Clicks),
                nameof(Sendings)
            };
        }

        /// <summary>
        /// Constants is not declared in this class and is first read after the base constructor
        /// runs.
        /// </summary>
        protected BLPlayerNotificationListItem(TPlayerNotificationListItem transport, IServer server)
            : base(transport, server)
        {
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
            Creator = transport.creator.name;
            Schedule = new BLPlayerNotificationSchedule(transport.schedule, Constants.PlayerNotificationScheduleType);
            StartDate = TLConverterBase.GetDateTime(transport.startedDate);
            Filter = new BLPlayerNotificationFilter(transport.filter, server);
            // The status arrives as a GUID and becomes a MessageStatus value through the server's
            // status id table.
            Status = new MessageStatusEnumConverter(Constants.MessageStatuses).CreateEnum(
                TLConverterBase.GetBaseGUID(transport.status));
            Finisher = TLConverter.GetInitiator(transport.finisher);
            FinishedDate = TLConverterBase.GetDateTime(transport.finishedDate);
            NotificationTypes =
                new PlayerNotificationTypeEnumConverter(Constants.PlayerNotificationType).CreateEnumList(
                    transport.types);
            // With no message, both Message and Link stay null; a message with no internal link
            // sets only Message.
            if (transport.message != null)
            {
                Message = transport.message.text;
                if (transport.message.internalLink != null)
                {
                    Link = new BLInternalLink(transport.message.internalLink, server);
                }
            }

            Views = transport.numberOfViews;
            Clicks = transport.numberOfClicks;
            Sendings = transport.numberOfSendings;
        }

        /// <summary>
        /// Leaves every property at its default, such as a null Message and 0 for Views.
        /// </summary>
        protected BLPlayerNotificationListItem()
        {
        }
    }
}
