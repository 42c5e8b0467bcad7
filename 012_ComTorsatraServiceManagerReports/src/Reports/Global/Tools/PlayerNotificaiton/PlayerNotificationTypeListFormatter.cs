/*
 * Turns a list of notification types into one readable channel summary, grouping in-app and push
 * types under a heading and adding SMS on its own.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    class PlayerNotificationTypeListFormatter : StringValuePropertyFormatter<IReadOnlyList<PlayerNotificationType>>
    {
        /// <summary>
        /// Ignores the report context and delegates to the overload without context.
        /// </summary>
        public override string Format(IReadOnlyList<PlayerNotificationType> notificationTypes, BLReportBase context)
        {
            return Format(notificationTypes);
        }

        /// <summary>
        /// Input order does not matter, because the groups come out in a fixed sequence. For
        /// example, [SmsMessage, PushIos, Tables] gives "In-app (tables), Push (iOS), SMS". An
        /// empty list gives an empty string.
        /// </summary>
        public string Format(IReadOnlyList<PlayerNotificationType> notificationTypes)
        {
            var channels = new List<string>();

            var lobbyTypes = new Dictionary<PlayerNotificationType, string>
            {
                [PlayerNotificationType.MainLobby] = "lobby",
                [PlayerNotificationType.Tables] = "tables",
            }.Where(item => notificationTypes.Contains(item.Key));
            var lobby = lobbyTypes.Select(item => item.Value).ToList();
            // A group is added only if one of its types is present, so no empty "In-app ()" or
            // "Push ()" appears.
            if (lobby.Any())
            {
                channels.Add($"In-app ({string.Join(", ", lobby)})");
            }
            var pushTypes = new Dictionary<PlayerNotificationType, string>
            {
                [PlayerNotificationType.PushAndroid] = "Android",
                [PlayerNotificationType.PushIos] = "iOS",
            }.Where(item => notificationTypes.Contains(item.Key));
            var push = pushTypes.Select(item => item.Value).ToList();
            if (push.Any())
            {
                channels.Add($"Push ({string.Join(", ", push)})");
            }
            if (notificationTypes.Contains(PlayerNotificationType.SmsMessage))
            {
                channels.Add("SMS");
            }

            return string.Join(", ", channels);
        }
    }
}
