/*
 * Turns one sent-notification history record into a read-only display row. The constructor
 * converts the start date and picks a filter description: the rule name if present, otherwise a
 * shortened list of player logins. It maps type ids to enum values through the server's session
 * constants and decodes the picture bytes. Each language's text and optional internal link are
 * flattened into strings that start with the language name and are joined by "<br><br>". Only
 * Picture can change after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class BLNotificationHistoryItem
	{
		private const int MESSAGE_MAX_LENGTH = 500;

		public BLNotificationHistoryItem(TPlayerNotificationSendingHistoryItem transport, IServer server)
		{
			Date = TLConverterBase.GetDateTime(transport.startedDate);

			if (!string.IsNullOrEmpty(transport.ruleName))
			{
				Filter = transport.ruleName;
			}
			else if (transport.players != null)
			{
				string[] loginNames = transport.players.Select(player => player.login).ToArray();

				// More than 8 logins are cut to the first 5 plus a count, so 10 logins give "a, b,
				// c, d, e and 5 more", while exactly 8 are all listed. With no rule name and null
				// players, Filter stays null.
				Filter = loginNames.Length > 8 ?
						string.Format("{0} and {1} more", string.Join(", ", loginNames, 0, 5), loginNames.Length - 5) :
						string.Join(", ", loginNames);
			}

			// The converter needs the server's id table for notification types, which comes from
			// the per-server session cache.
			PlayerNotificationTypeEnumConverter converter = new PlayerNotificationTypeEnumConverter(SessionDataCache.Instance[server].Constants.PlayerNotificationType);
			SendTo = converter.CreateEnumList(transport.types);

			if (transport.pictureBytes != null)
			{
				Picture = ImageUtils.ToImage(transport.pictureBytes);
			}
			PictureUrl = transport.pictureUrl;

			List<string> messages = new List<string>();
			List<string> links = new List<string>();

			// Each text adds one Message entry, but adds a LinkTo entry only when its link
			// resolves to non-empty text.
			foreach (TPlayerNotificationText text in transport.texts)
			{
				string languageName = (string)LanguagesExtensions.Create(text.language);
				string message = HTMLTools.RemoveHtmlEditorModeFromText(text.text);
				
				// The limit applies after the HTML editor markup is removed, so a 620-character
				// text keeps its first 500 characters and a shorter one is kept whole.
				int length = Math.Min(message.Length, MESSAGE_MAX_LENGTH);
				messages.Add(languageName + ": " + message.Substring(0, length));

				if (text.internalLink != null)
				{
					string link = GetLink(new BLInternalLink(text.internalLink, server), server);
					if (!string.IsNullOrEmpty(link))
					{
						links.Add(languageName + ": " + link);
					}
				}
			}

			Message = string.Join("<br><br>", messages);
			LinkTo = string.Join("<br><br>", links);

			Views = transport.numberOfViews;
			Clicks = transport.numberOfClicks;
		}

		/// <summary>
		/// Web links give their URL and tournament or tournament-setting links give a formatted
		/// caption. Any other type gives null, which the constructor skips.
		/// </summary>
		private static string GetLink(BLInternalLink internalLink, IServer server)
		{
			switch (internalLink.Type)
			{
				case InternalLinkType.Web:
					return internalLink.Url;
				case InternalLinkType.TournamentSetting:
					return TournamentSettingsCaptionDataFormatter.Format(internalLink.TournamentSettingsCaptionData, server);
				case InternalLinkType.Tournament:
					return TournamentCaptionDataFormatter.Format(internalLink.TournamentCaption, server);
				default:
					return null;
			}
		}

		public DateTime Date { get; }
		public string Filter { get; }
		public IReadOnlyList<PlayerNotificationType> SendTo { get; }

		public Image Picture { get; set; }
		public string PictureUrl { get; }

		public string Message { get; }
		public string LinkTo { get; }

		public int Views { get; }
		public int Clicks { get; }
	}
}
