/*
 * Search criteria for the notification list report, serializable and shown as filter fields
 * through attributes. GetTransport copies each criterion into TPlayerNotificationListFilter and
 * then lets the base class add its shared settings through InitFilter. GetOrderProperties sets the
 * order of the fields. NotificationId is edited as a short string but stored as a BLBaseGUID, and
 * it is left out of serialization.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	[Serializable]
	[ClassVersion("1.2")]
	[Paging]
	internal  class BLPlayerNotificationListFilter : BLReportBaseFilter
	{
		[FilterCategory]
		[DisplayText("Creation date")]
		public BLDateTimeRange CreationDate
		{
			get { return creationDate; }
			set { creationDate = value; }
		}

		[FilterCategory]
		[DisplayText("Notification date")]
		public BLDateTimeRange StartedDate
		{
			get { return startedDate; }
			set { startedDate = value; }
		}

		[FilterCategory]
		[DisplayText("Type")]
		public ListSelector Types
		{
			get { return types; }
			set { types = value; }
		}

		[FilterCategory]
        [DisplayText("Status")]
		public ListSelector Status
		{
			get { return statuses; }
			set { statuses = value; }
		}

		[FilterCategory]
		[DisplayText("Message")]
		[EditMaskString(EditMaskKeys.ULIInput)]
		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		[FilterCategory]
		[DisplayText("Notification ID")]
		[EditMaskString(EditMaskKeys.PlayerNotificationID)]
		public string NotificationId
		{
			// BLHelper converts both ways, so the stored value is always the GUID form and the
			// property only shows its short text.
			get { return BLHelper.GuidToShortString(notificationId); }
			set { notificationId = BLHelper.StringToGuid(value); }
		}

		[FilterCategory]
		[DisplayText("Creator")]
		[EditMaskString(EditMaskKeys.Login)]
		public string CreatorLogin
		{
			get { return creatorLogin; }
			set { creatorLogin = value; }
		}

		/// <summary>
		/// Date ranges and selector lists pass through TLConverter helpers; message and creator
		/// login are copied as they are.
		/// </summary>
		public override object GetTransport()
		{
			TPlayerNotificationListFilter result = new TPlayerNotificationListFilter
			{
				creationDate = TLConverter.PrepareDateRange(creationDate),
				startedDate = TLConverter.PrepareDateRange(startedDate),
				message = message,
                creatorLogin = creatorLogin,
				types = TLConverter.PrepareGUIDArray(types),
				statuses = TLConverter.PrepareGUIDArray(statuses),
				notificationId = TLConverter.PrepareGuid(notificationId)
			};
			// This runs after the specific fields are set, so the result carries both the list
			// criteria and the base filter settings.
			InitFilter(result);

			return result;
		}

		/// <summary>
		/// These names must match property names; nameof keeps them in step when a property is
		/// renamed.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(StartedDate),
				nameof(CreatorLogin), 
				nameof(Message),
				nameof(Types),
				nameof(Status),
				nameof(NotificationId)
			};
		}

		protected BLPlayerNotificationListFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Deserialization constructor; state comes from the base class reading the
		/// SerializationInfo.
		/// </summary>
		protected BLPlayerNotificationListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPlayerNotificationListFilter()
		{
		}

		private BLDateTimeRange creationDate;
		private BLDateTimeRange startedDate;
		private string message;
        private string creatorLogin;

		/// <summary>
		/// The dictionary id names the set of values the selector offers for notification types.
		/// </summary>
		[DictionarySelector("DYID_PLAYER_NOTIFICATION_TYPE")]
		private ListSelector types;

		[DictionarySelector("DYID_PLAYER_NOTIFICATION_STATUS", true)]
		private ListSelector statuses;

		/// <summary>
		/// Not serialized, so a restored filter has no notification id until it is set again.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID notificationId;
	}
}
