/*
 * Editable model of a player notification that converts to and from TPlayerNotification. The
 * server-only constructor starts a new notification with the Tables type, an empty filter and a
 * default schedule. The transport constructor loads types, filter, schedule, picture and
 * per-language texts. Both constructors then add an empty text for each session language that has
 * none, so Messages ends up with one entry per configured language. ConverToTransport writes
 * everything back, leaving out texts with empty content and sending picture bytes only when there
 * is no picture URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class BLPlayerNotification : BLBaseLogicTransportable<TPlayerNotification>
	{
		private readonly PlayerNotificationTypeEnumConverter converter;
		/// <summary>
		/// Types exposes this list read-only, so SetTypes is the only way to change it.
		/// </summary>
		private readonly List<PlayerNotificationType> types = new List<PlayerNotificationType>();

		public BLPlayerNotification(IServer server)
		{
			BLConstants constants = SessionDataCache.Instance[server].Constants;

			converter = new PlayerNotificationTypeEnumConverter(constants.PlayerNotificationType);
			SetTypes(new[]{PlayerNotificationType.Tables });

			Filter = new BLPlayerNotificationFilter();
			Schedule = new BLPlayerNotificationSchedule(constants.PlayerNotificationScheduleType);

			Messages = new Dictionary<LanguageCode, BLPlayerNotificationText>();

			AddDefaultMessages(server);
		}

		public BLPlayerNotification(TPlayerNotification transport, IServer server)
			: base(transport)
		{
			BLConstants constants = SessionDataCache.Instance[server].Constants;

			converter = new PlayerNotificationTypeEnumConverter(constants.PlayerNotificationType);
			SetTypes(converter.CreateEnumList(transport.types));

			Filter = new BLPlayerNotificationFilter(transport.filter, server);
			Schedule = new BLPlayerNotificationSchedule(transport.schedule, constants.PlayerNotificationScheduleType);

			Image = transport.pictureBytes;
			ImageUrl = transport.pictureUrl;

			// ToDictionary keys texts by language, so two transport texts with the same language
			// raise an exception here.
			Messages = transport.texts.Select(text => new BLPlayerNotificationText(text, server)).ToDictionary(message => message.Language);

			// This must run after Messages is assigned, because it adds only the languages
			// Messages does not already contain.
			AddDefaultMessages(server);
		}

		public IReadOnlyList<PlayerNotificationType> Types => types;

		/// <summary>
		/// All checks run before Clear, so a rejected list leaves the current types unchanged. For
		/// example, [Tables, Tables] fails the distinct-count check (1 ≠ 2) and throws.
		/// </summary>
		public void SetTypes(IReadOnlyList<PlayerNotificationType> types)
		{
			if (types == null || !types.Any())
			{
				throw new TorsatraException("types cant be null or empty");
			}
			if (types.Distinct().Count() != types.Count)
			{
				throw new TorsatraException("types cant contain duplicates");
			}

			this.types.Clear();
			this.types.AddRange(types);
		}

		public BLPlayerNotificationFilter Filter { get; }
		public BLPlayerNotificationSchedule Schedule { get; }

		public byte[] Image { get; set; }
		public string ImageUrl { get; set; }

		public IDictionary<LanguageCode, BLPlayerNotificationText> Messages { get; }

		private void AddDefaultMessages(IServer server)
		{
			foreach (LanguageCode languageId in new SessionContext(server).SessionData.Languages.Where(language => !Messages.ContainsKey(language.Code)).Select(language => language.Code))
			{
				Messages.Add(languageId, new BLPlayerNotificationText(languageId, server));
			}
		}

		/// <summary>
		/// Texts with empty content are dropped, so languages filled in by AddDefaultMessages are
		/// not sent unless someone typed text for them. A set ImageUrl takes precedence over Image.
		/// </summary>
		protected override TPlayerNotification ConverToTransport()
		{
			return new TPlayerNotification
			{
				types = TLConverter.PrepareGuidArray(converter.CreateIdsList(Types)),
				filter = Filter.CreateTransport(),
				schedule = Schedule.CreateTransport(),
				pictureBytes = string.IsNullOrEmpty(ImageUrl) ? Image : null,
				pictureUrl = ImageUrl,
				texts = TLConverter.PrepareBizObjectListToTransportArray<TPlayerNotificationText, BLPlayerNotificationText>(Messages.Values.Where(message => !string.IsNullOrEmpty(message.Text)).ToList())
			};
		}
	}
}
