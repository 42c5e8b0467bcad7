/*
 * Builds one report row for a poker table group from a server transport object, combining the
 * group's settings with its aggregated play statistics. The constructor copies the statistics once
 * and calls SetSettings, which looks up the game description in the session's games configuration
 * and fills every settings-derived property, branching between Poker and ChinesePoker layouts.
 * Attributes on each property set its display caption, category, money mask, feature gating and
 * summary behaviour, and GetOrderProperties fixes the column order. UpdateProperties later
 * refreshes only settings or tags from incoming transports; the statistics keep their
 * construction-time values.
 */
using System;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    [ClassVersion("1.3")]
    internal class PokerBoostPoolsReport : BLReportBase
    {
        protected PokerBoostPoolsReport(TPokerTableGroup info, IServer server) : base(info, server)
        {
            // SetSettings must run before the GameMetaType check below, because it is the only
            // place that assigns GameMetaType; without it the check would see the default value.
            SetSettings(info.settings, server);
            Rake = TLConverter.GetMoney(info.rake, false);
            Hands = info.hands;
            UniquePlayers = info.uniquePlayers;
            // The flag passed alongside the count is false only when the count is zero, so a group
            // with 0 sessions gets a value marked differently from one with, say, 12.
            Sessions = new NumericLinkValue(info.sessionsCount, info.sessionsCount != 0);
            // The transport carries the average in milliseconds, e.g. 90000 becomes a TimeSpan of
            // 1 minute 30 seconds.
            AvgSessionDuration = TimeSpan.FromMilliseconds(info.avgSessionDuration);
            CompPoints = TLConverter.GetMoney(info.compPoints, false);
            AllInCashoutRevenue = TLConverter.GetMoney(info.allInCashoutRevenue, false);
            // Pot and JackpotFee are read only for plain Poker groups; for other meta types they
            // keep their default values.
            if (GameMetaType == GameMetaType.Poker)
            {
                JackpotFee = TLConverter.GetMoney(info.jackpotFee, false);
                Pot = TLConverter.GetMoney(info.pot, false);
            }

            // When the transport has no BBJ win list, BbjWinStats stays null instead of holding an
            // empty collection.
            if (info.bbjWinStats != null)
            {
                BbjWinStats = new SummableValues<BbjWinStats>(info.bbjWinStats.Select(CreateBbjWinStats).ToList());
            }
        }

        #region RawProperties

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; set; }

        [CommonCategory]
        [DisplayText("BBJ")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public string JackpotName { get; set; }

        [CommonCategory]
        [DisplayText("Status")]
        public bool Active { get; set; }

        [CommonCategory]
        [DisplayText("Currency")]
        [RowCurrencyColumn]
        public string MoneyType { get; set; }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameType { get; set; }

        /// <summary>
        /// Get-only: assigned in the constructor, and only for the Poker meta type.
        /// </summary>
        [CommonCategory]
        [DisplayText("Total pot")]
        [EditMaskString(EditMaskKeys.VALUTA)]
        public Money Pot { get; }

        [CommonCategory]
        [DisplayText("Game Speed")]
        [DefaultHidden]
        public PokerActionTimeouts GameSpeed { get; set; }

        [CommonCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes { get; set; }

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats { get; set; }


        /// <summary>
        /// Get-only, like the other statistics below, so UpdateProperties cannot change it after
        /// construction.
        /// </summary>
        [CommonCategory]
        [DisplayText("Total rake")]
        [EditMaskString(EditMaskKeys.VALUTA)]
        public Money Rake { get; }

        /// <summary>
        /// Holds the combined text built by GetAccessRuleName, which can span two lines.
        /// </summary>
        [CommonCategory]
        [DisplayText("Access rules")]
        [Feature(FeatureKeys.ACCESS_RULES)]
        [MemoString]
        [DefaultHidden]
        public string AccessRuleName { get; set; }

        [CommonCategory]
        [DisplayText("Chat accessibility")]
        [DefaultHidden]
        public TypesSelector ChatAccessibility { get; set; }

        [CommonCategory]
        [DisplayText("Rake structure")]
        public string RakeStructureName { get; set; }

        [CommonCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte StakesAnte { get; set; }

        [CommonCategory]
        [DisplayText("Buy-in & cap")]
        public BuyInAndCap BuyInAndCap { get; set; }

        /// <summary>
        /// Shown when either the BBJ or the contests feature is enabled.
        /// </summary>
        [CommonCategory]
        [DisplayText("BBJ fee")]
        [EditMaskString(EditMaskKeys.VALUTA)]
        [Feature(FeatureOperator.Or, FeatureKeys.BAD_BEAT_JACKPOT, FeatureKeys.CONTESTS)]
        public Money JackpotFee { get; }

        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public BLStrings Tags { get; set; }

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime CreationDate { get; set; }

        [CommonCategory]
        [DisplayText("Start date")]
        public DateTime StartDate { get; set; }

        [CommonCategory]
        [DisplayText("Finish date")]
        public DateTime FinishDate { get; set; }

        [CommonCategory]
        [DisplayText("Hands")]
        [Summary(SummaryType.Sum)]
        public int Hands { get; }

        [CommonCategory]
        [DisplayText("Unique players")]
        [Summary(SummaryType.Sum)]
        public int UniquePlayers { get; }

        [CommonCategory]
        [DisplayText("Sessions")]
        [ShowLinkButton("BOOST_POOL_SESSION_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue Sessions { get; }

        [CommonCategory]
        [DisplayText("Session length (avg)")]
        public TimeSpan AvgSessionDuration { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [EditMaskString(EditMaskKeys.VALUTA)]
        public Money CompPoints { get; }

        /// <summary>
        /// Drives both the Poker/ChinesePoker branching in SetSettings and the Pot/JackpotFee check
        /// in the constructor.
        /// </summary>
        public GameMetaType GameMetaType { get; private set; }

        [CommonCategory]
        [DisplayText("AiC revenue")]
        [DescriptionText("All-in cashout revenue")]
        [Feature(FeatureKeys.ALL_IN_CASHOUT)]
        public Money AllInCashoutRevenue { get; private set; }


        [CommonCategory]
        [DisplayText("BBJ win")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public SummableValues<BbjWinStats> BbjWinStats { get; }


        /// <summary>
        /// Filled only in the Poker branch of SetSettings.
        /// </summary>
        public BLBaseGUID JakcpotId { get; private set; }

        /// <summary>
        /// True when the parsed table attributes include the Boost attribute.
        /// </summary>
        public bool BoostPoker =>
            Attributes.Contains(View.Common.PokerTableAttribute.Boost);


        #endregion RawProperties

        /// <summary>
        /// Joins the two rule names with labels. For "A" and "B" the result is "Take seat: A", a
        /// line break, then "Reconnection: B". With only the second name it is "Reconnection: B"
        /// without a leading break, and with both empty it is an empty string.
        /// </summary>
        private static string GetAccessRuleName(string accessRuleName, string reconnectionAccessRuleName)
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(accessRuleName))
            {
                sb.Append("Take seat: ");
                sb.Append(accessRuleName);
            }
            if (!string.IsNullOrEmpty(reconnectionAccessRuleName))
            {
                // Adds the line break only when a take-seat part already exists, so the text never
                // starts with a blank line.
                if (sb.Length > 0)
                {
                    sb.AppendLine();
                }
                sb.Append("Reconnection: ");
                sb.Append(reconnectionAccessRuleName);
            }
            return sb.ToString();
        }

        // Determines the title that the report will have in the View frame.
        public override string GetCaption()
        {
            return Name;
        }

        /// <summary>
        /// Converts one transport BBJ win entry into the report's BbjWinStats value, turning the
        /// identifiers into GUIDs and the amounts into decimals.
        /// </summary>
        private static BbjWinStats CreateBbjWinStats(TBbjWinStats stats)
        {
            // The guid is read through the TIdentifiableTransportObject base type.
            var id = TLConverterBase.GetBaseGUID(((TIdentifiableTransportObject)stats).guid);
            Decimal byHandsAmount = TLConverter.GetDecimal(stats.handsAmount);
            Decimal byOtherAmount = TLConverter.GetDecimal(stats.otherAmount);
            var wallet = TLConverterBase.GetBaseGUID(stats.wallet);

            return new BbjWinStats(id, stats.name, byHandsAmount, byOtherAmount, wallet, stats.hands);
        }

        /// <summary>
        /// Lists property names in display column order. Because nameof is used, renaming a
        /// property keeps this list in step. GameMetaType, JakcpotId and BoostPoker are not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(MoneyType),
                nameof(GameType),
                nameof(StakesAnte),
                nameof(Name),
                nameof(Seats),
                nameof(Active),
                nameof(Attributes),
                nameof(Tags),
                nameof(UniquePlayers),
                nameof(Sessions),
                nameof(AvgSessionDuration),
                nameof(Hands),
                nameof(Pot),
                nameof(Rake),
                nameof(AllInCashoutRevenue),
                nameof(BbjWinStats),
                nameof(CompPoints),
                nameof(JackpotName),
                nameof(JackpotFee),
                nameof(BuyInAndCap),
                nameof(RakeStructureName),
                nameof(CreationDate),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(GameSpeed),
                nameof(AccessRuleName),
                nameof(ChatAccessibility)
            };
        }


        /// <summary>
        /// Leaves every property at its default; no settings or statistics are loaded.
        /// </summary>
        protected PokerBoostPoolsReport()
        {
        }

        /// <summary>
        /// A transport may match the settings type, the tags type, or neither; in the last case
        /// nothing changes.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject transport)
        {
            if (transport is TPokerTableGroupSettings tableGroupSettings)
            {
                // Re-running SetSettings also resets Tags from the settings transport, so a
                // settings update overwrites any tags set earlier by a tags update.
                SetSettings(tableGroupSettings, this.Server);
            }

            if (transport is TPokerTableGroupTags tags)
            {
                // A null tag list is passed on as null rather than as an empty array.
                Tags = new BLStrings(tags.tags?.ToArray());
            }
        }

        /// <summary>
        /// Fills all settings-derived properties from one settings transport. The game name must be
        /// present in the games configuration, because every later value depends on the description
        /// found there.
        /// </summary>
        private void SetSettings(TPokerTableGroupSettings settings, IServer server)
        {
            var gameDescription = SessionData.GamesConfig.GamesDictionary[settings.gameName];

            GameType = gameDescription.Caption;
            GameMetaType = gameDescription.GameMetaType;
            // The attribute list is parsed first, then wrapped together with the meta type, which
            // must already be set on the previous line.
            var attributes = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes).CreateEnumList(settings.attributes);
            Attributes = new PokerTableAttributes(attributes, GameMetaType);
            
            CreationDate = TLConverterBase.GetDateTime(settings.creationDate);
            StartDate = TLConverterBase.GetDateTime(settings.startDate);
            FinishDate = TLConverterBase.GetDateTime(settings.finishDate);
            Active = settings.active;
            MoneyType = SessionData.GetWalletCurrencyCode(gameDescription.Wallet);
            Name = TLConverter.GetLocalizedString(settings.names, server);
            Seats = settings.seats;

            ChatAccessibility = TLConverter.GetTypesSelector("DYID_CHAT_ACCESSIBILITY", server, settings.chatAccessibility);
            RakeStructureName = settings.rakeStructureName;
            // Both access rule names are folded into a single display string.
            AccessRuleName = GetAccessRuleName(settings.accessRuleName, settings.reconnectionAccessRuleName);
            Tags = new BLStrings(settings.tags?.ToArray());

            // Both time-bank values are read before the branch, because both game layouts pass
            // them to PokerActionTimeouts.
            var initialTimeBank = TLConverter.GetTimeSpan(settings.initialTimeBank);
            var additionalTimeBank = TLConverter.GetTimeSpan(settings.additionalTimeBank);
            
            // Only Poker and ChinesePoker fill BuyInAndCap, StakesAnte and GameSpeed; any other
            // meta type leaves those properties as they were.
            if (gameDescription.GameMetaType == GameMetaType.Poker)
            {
                BuyInAndCap = new BuyInAndCap(settings.minBuyIn, settings.maxBuyIn, settings.cap);
                JackpotName = settings.jackpotName;
                JakcpotId = TLConverterBase.GetBaseGUID(settings.jackpotId);
                StakesAnte = new PokerStakesAnte(settings.lowStake, settings.highStake, settings.ante, gameDescription, server, settings.boot);

                var actionTimeout = TLConverter.GetTimeSpan(settings.actionTimeout);
                GameSpeed = new PokerActionTimeouts(actionTimeout, initialTimeBank, additionalTimeBank);
            }
            else if (gameDescription.GameMetaType == GameMetaType.ChinesePoker)
            {
                // ChinesePoker has only a cap, with no minimum or maximum buy-in.
                BuyInAndCap = new BuyInAndCap(settings.cap);

                var fantasyTimeout = TLConverter.GetTimeSpan(settings.fantasyTimeout);
                var firstStreetTimeout = TLConverter.GetTimeSpan(settings.firstStreetTimeout);
                var nextStreetTimeout = TLConverter.GetTimeSpan(settings.nextStreetTimeout);
                // ChinesePoker uses per-street and fantasy timeouts instead of a single action
                // timeout.
                GameSpeed = new PokerActionTimeouts(firstStreetTimeout, nextStreetTimeout, fantasyTimeout,
                    initialTimeBank, additionalTimeBank);
                // Stakes are built from the point score only, so no blinds or ante are involved.
                StakesAnte = new PokerStakesAnte(settings.pointScore);
                var fantasyTypesSelector = TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, settings.fantasyType);
                // The fantasy suffix is appended to the caption assigned at the start of this
                // method, so repeated SetSettings calls do not stack suffixes.
                GameType += " " + fantasyTypesSelector.GetCurrentItemText;
            }
        }
    }
}
