/*
 * Builds a read-only report row describing one player's gaming restrictions. The transport
 * constructor resolves the player and its status label. It converts every transport restriction
 * through GameRestrictionTransportConverter, keeps the GameRestriction ones in gameRestrictions,
 * and formats the poker-session limit directly. Each display property is then computed once from
 * that list by the private Format helpers, so the list must be complete before any of them runs.
 * Missing values are mostly rendered as "-", and GetOrderProperties fixes the order in which the
 * properties are shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    [ClassVersion("1.3")]
    class PlayersRestrictionsReport : Base.BLReportBase
    {
        /// <summary>
        /// Prefix put in front of each detail line so that it appears nested under its remote
        /// system name in the two multi-line remote-system fields.
        /// </summary>
        const string INDENT = "    ";

        /// <summary>
        /// Holds only the converted restrictions that are GameRestriction instances; every Format
        /// helper reads it, and only the transport constructor fills it.
        /// </summary>
        private readonly ICollection<GameRestriction> gameRestrictions;

        public PlayersRestrictionsReport()
        {
        }

        public PlayersRestrictionsReport(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Does all the work of the report in one pass; the resulting properties are get-only, so
        /// nothing is recomputed later.
        /// </summary>
        public PlayersRestrictionsReport(TPlayersRestrictions transport, IServer server)
            : base(transport, server)
        {
            Player = TLConverter.GetPlayer(transport.player, server);
            Face = Player.Network;
            PlayerLink = new ServiceManager.Reports.Common.ExplorerLink.PlayerExplorerLink(Player);
            Nickname = Player.NickName;

            // The player's status code is turned into display text through the server dictionary
            // named DYID_PLAYER_STATUS.
            var dictStatus = ServerDictionaries.GetDictionary("DYID_PLAYER_STATUS");
            Status = dictStatus[Player.Status];


            // Select is lazy, so each transport restriction is converted only when the loop below
            // reaches it, and an unknown transport type throws LogicException from the converter
            // at that point.
            var restrictions = transport.restrictions.Select(restriction => GameRestrictionTransportConverter.Create(restriction, server));
            gameRestrictions = new List<GameRestriction>();

            foreach (var baseRestriction in restrictions)
            {
                // GameRestriction is tested first, and anything matching it is stored for the
                // Format helpers and not examined further.
                var gameRestriction = baseRestriction as GameRestriction;
                if (gameRestriction != null)
                {
                    gameRestrictions.Add(gameRestriction);
                    continue;
                }

                // If more than one poker-session limit arrives, each overwrites the previous text,
                // so the last one in transport order is shown.
                var limitsOnPokerSessions = baseRestriction as LimitsOnPokerSessionsGameRestriction;
                if (limitsOnPokerSessions != null)
                {
                    LimitsOnPokerSessions = FormatLimitsOnPokerSessions(limitsOnPokerSessions);
                }
            }

            // These calls read gameRestrictions, which is why they must come after the loop that
            // fills it.
            DepositLimit = FormatPeriodLimit(GameRestrictionType.DepositLimit);
            PokerBuyInLimit = FormatPeriodLimit(GameRestrictionType.PokerBuyInLimit);
            PokerLossLimit = FormatPeriodLimit(GameRestrictionType.PokerLossLimit);

            // Only the first GameTimeLimit restriction counts. TimeLimit is divided by 60000 as
            // milliseconds, so 5400000 gives "90 min"; integer division drops the remainder, so
            // 89999 gives "1 min".
            var sessionTimeLimit = gameRestrictions.FirstOrDefault(restriction => restriction.Type == GameRestrictionType.GameTimeLimit);
            SessionTimeLimit = sessionTimeLimit != null && sessionTimeLimit.TimeLimit != null
                ? $"{sessionTimeLimit.TimeLimit / 60000L:N0} min"
                : "-";

            var selfExclusion = gameRestrictions.FirstOrDefault(restriction => restriction.Type == GameRestrictionType.SelfExclusion);
            SelfExclusion = FormatSelfExclusion(selfExclusion);

            var selfExclusionRofus = gameRestrictions.FirstOrDefault(restriction => restriction.Type == GameRestrictionType.SelfExclusionRofus);
            // Only presence matters: a first SelfExclusionRofus restriction with any non-null
            // TimeLimit reads as registered.
            SelfExclusionRofus = selfExclusionRofus != null && selfExclusionRofus.TimeLimit != null ? "Registered" : "Not registered";

            RemoteSystemLossLimit = FormatRemoteSystemLossLimit();
            RemoteSystemSelfExclusion = FormatRemoteSystemSelfExclusion();
        }

        /// <summary>
        /// Face
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        /// <summary>
        /// Short Id
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(Registrators.FeatureKeys.SHORT_ID)]
        public Reports.Common.ShortId ShortId => Player.ShortId;

        /// <summary>
        /// Player
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public ServiceManager.Reports.Common.ExplorerLink.PlayerExplorerLink PlayerLink { get; }

        /// <summary>
        /// Nickname
        /// </summary>
        [CommonCategory]
        [DisplayText("Nickname")]
        public string Nickname { get; }

        /// <summary>
        /// Status
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        /// <summary>
        /// Attributes
        /// </summary>
        [CommonCategory]
        [DisplayText("Player attributes")]
        public System.Collections.Generic.IReadOnlyList<Users.Common.PlayerAttributes.PlayerAttribute> PlayerAttributes => Player.Attributes;

        /// <summary>
        /// DepositLimit
        /// </summary>
        [CommonCategory]
        [DisplayText("Deposit limit")]
        [MemoString]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_DEPOSITLIMIT)]
        public string DepositLimit { get; }

        /// <summary>
        /// PokerBuyInLimit
        /// </summary>
        [CommonCategory]
        [DisplayText("Poker buy-in limit")]
        [MemoString]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_BUYINLIMIT)]
        public string PokerBuyInLimit { get; }

        /// <summary>
        /// LimitsOnPokerSessions
        /// </summary>
        [CommonCategory]
        [DisplayText("Limits on poker sessions")]
        [MemoString]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_LIMITS_ON_POKER_SESSIONS)]
        public string LimitsOnPokerSessions { get; }

        /// <summary>
        /// PokerLossLimit
        /// </summary>
        [CommonCategory]
        [DisplayText("Poker loss limit")]
        [MemoString]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_LOSSLIMIT)]
        public string PokerLossLimit { get; }

        /// <summary>
        /// Session time limit
        /// </summary>
        [CommonCategory]
        [DisplayText("Session time limit")]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_GAMETIMELIMIT)]
        public string SessionTimeLimit { get; }

        /// <summary>
        /// SelfExclusion
        /// </summary>
        [CommonCategory]
        [DisplayText("Self exclusion")]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_SELFEXCLUSION)]
        public string SelfExclusion { get; }

        /// <summary>
        /// Self exclusion (ROFUS)
        /// </summary>
        [CommonCategory]
        [DisplayText("Self exclusion (ROFUS)")]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_SELFEXCLUSION_EXTERNAL)]
        public string SelfExclusionRofus { get; }

        /// <summary>
        /// Remote system loss limit
        /// </summary>
        [CommonCategory]
        [DisplayText("Remote system loss limit")]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_REMOTELOSSLIMIT)]
        [MemoString]
        public string RemoteSystemLossLimit { get; }

        /// <summary>
        /// Remote system self-exclusion
        /// </summary>
        [CommonCategory]
        [DisplayText("Remote system self-exclusion")]
        [Feature(Registrators.FeatureKeys.PLAYERLIMIT_SELFEXCLUSION_REMOTEGAMES)]
        [MemoString]
        public string RemoteSystemSelfExclusion { get; }


        /// <summary>
        /// The converted player behind Face, Nickname and PlayerLink; ShortId and PlayerAttributes
        /// read it again on every access.
        /// </summary>
        public Users.Common.BLPlayer Player { get; }

        public override string GetCaption()
        {
            return "Players limits";
        }

        /// <summary>
        /// A missing limit or a null loss amount gives "-", so a cooldown alone is never shown.
        /// Otherwise the text has an optional deleting notice, the loss amount and period, then the
        /// cooldown. The last line uses Append, so there is no trailing line break.
        /// </summary>
        private string FormatLimitsOnPokerSessions(LimitsOnPokerSessionsGameRestriction limit)
        {
            if (limit == null || limit.LossAmount == null)
            {
                return "-";
            }

            var result = new StringBuilder();

            if (limit.Deleting)
            {
                result.AppendLine("Deleting... Waiting for player to leave tables");
            }

            result.AppendLine("Loss amount: " + FormatMoney(limit.LossAmount));
            result.AppendLine("Loss period: " + limit.LossPeriod.FormatPeriod());

            result.Append(limit.CooldownPeriod != null
                    ? "Cooldown period: " + limit.CooldownPeriod.FormatPeriod()
                    : "Cooldown period not set");

            return result.ToString();
        }

        private static DateTime DateLocalFormat(DateTime dateTime)
        {
            return TimeZoneManager.Instance.GetLocal(dateTime);
        }

        /// <summary>
        /// Returns "-" when no restriction of the type has a chips limit, which includes having
        /// none at all, because All is true on an empty list. Otherwise every restriction of the
        /// type is listed on its own CRLF-separated line, even one without a limit. For example, a
        /// daily period with a limit and a weekly period without one give two lines, the weekly one
        /// ending in "-".
        /// </summary>
        private string FormatPeriodLimit(GameRestrictionType restrictionType)
        {
            var periodRestrictions = gameRestrictions
                .Where(restriction => restriction.Type == restrictionType)
                .ToList();

            return periodRestrictions.All(restriction => restriction.ChipsLimit == null)
            ? "-"
            : string.Join("\r\n", FormatPeriodLimit(periodRestrictions));
        }

        /// <summary>
        /// Shared by the per-type and the per-remote-system formatting; yields one "PeriodName:
        /// amount" string per restriction.
        /// </summary>
        private IEnumerable<string> FormatPeriodLimit(IEnumerable<GameRestriction> periodRestrictions)
        {
            return periodRestrictions.Select(restriction => restriction.PeriodName + ": " + FormatMoney(restriction.ChipsLimit));
        }

        /// <summary>
        /// A null amount shows as "-"; otherwise the amount is formatted with ServerFormatProvider.
        /// </summary>
        private string FormatMoney(ServiceManager.Reports.Common.Money? money)
        {
            if (!money.HasValue)
            {
                return "-";
            }

            return money.Value.ToString(ServerFormatProvider);
        }

        /// <summary>
        /// Used for both the player's own self-exclusion and each remote-system one. A null
        /// restriction or TimeLimit gives "-", and a negative TimeLimit means permanent. Otherwise
        /// the end is SetOnDate plus TimeLimit milliseconds, shown in local time with the whole
        /// days remaining. Days truncates, so 2 days 23 hours left shows "2d left", and an end
        /// already passed gives zero or a negative count.
        /// </summary>
        private static string FormatSelfExclusion(GameRestriction selfExclusion)
        {
            if (selfExclusion?.TimeLimit == null)
            {
                return "-";
            }

            if (selfExclusion.TimeLimit < 0)
            {
                return "Permanently";
            }

            var date = DateLocalFormat(selfExclusion.SetOnDate.AddMilliseconds((double)selfExclusion.TimeLimit));
            var days = (date - TimeZoneManager.Instance.GetLocalNow()).Days;

            return $"Until {date:dd.MM.yyyy HH:mm} ({days}d left)";
        }

        /// <summary>
        /// Groups RemoteSystemLossLimit restrictions by Name and keeps only systems with at least
        /// one chips limit; with none kept, the result is "-". Each kept system gives its name
        /// line, then its period limits indented by INDENT, including periods without a limit.
        /// AppendLine leaves a trailing line break.
        /// </summary>
        private string FormatRemoteSystemLossLimit()
        {
            var restrictionsAssignedToRemoteSystem = gameRestrictions
                .Where(restriction => restriction.Type == GameRestrictionType.RemoteSystemLossLimit)
                .GroupBy(restriction => restriction.Name)
                .Where(remoteSystem => remoteSystem.Any(restriction => restriction.ChipsLimit != null))
                .ToList();

            if (!restrictionsAssignedToRemoteSystem.Any())
            {
                return "-";
            }

            var result = new StringBuilder();

            foreach (var restriction in restrictionsAssignedToRemoteSystem)
            {
                result.AppendLine(restriction.Key);

                foreach (var limit in FormatPeriodLimit(restriction.ToList()))
                {
                    result.AppendLine(limit.Insert(0, INDENT));
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Lists each RemoteSystemSelfExclusion restriction that has a TimeLimit as its name
        /// followed by an indented self-exclusion line; entries are not grouped, so a repeated name
        /// appears twice.
        /// </summary>
        private string FormatRemoteSystemSelfExclusion()
        {
            var restrictionsAssignedToRemoteSystem = gameRestrictions
                .Where(restriction => restriction.Type == GameRestrictionType.RemoteSystemSelfExclusion && restriction.TimeLimit != null)
                .ToList();

            if (!restrictionsAssignedToRemoteSystem.Any())
            {
                return "-";
            }

            var result = new StringBuilder();

            foreach (var restriction in restrictionsAssignedToRemoteSystem)
            {
                result.AppendLine(restriction.Name);
                result.AppendLine(FormatSelfExclusion(restriction).Insert(0, INDENT));
            }

            return result.ToString();
        }

        /// <summary>
        /// nameof keeps these entries in step with the property names if a property is renamed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Face),
                nameof(ShortId),
                nameof(PlayerLink),
                nameof(Nickname),
                nameof(Status),
                nameof(PlayerAttributes),
                nameof(DepositLimit),
                nameof(PokerBuyInLimit),
                nameof(LimitsOnPokerSessions),
                nameof(PokerLossLimit),
                nameof(SessionTimeLimit),
                nameof(SelfExclusion),
                nameof(SelfExclusionRofus),
                nameof(RemoteSystemLossLimit),
                nameof(RemoteSystemSelfExclusion)
            };
        }
    }
}
