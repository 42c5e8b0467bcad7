/*
 * Turns transport hand records into one read-only view of a history hand, shared by all
 * game-specific subclasses. One constructor reads a regular hand, optionally wrapped in a player
 * record. Another reads a bot hand and fills a smaller set of fields. Game configuration and
 * tournament type constants are looked up in the per-server session cache. Create chooses the
 * subclass from the runtime transport type and throws for any type it does not handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal abstract class HistoryHand : Entity
    {
        /// <summary>
        /// With a player record, Id is the player record's guid and Nickname is resolved from its
        /// gamer. Otherwise Id is the hand's guid and Nickname stays null.
        /// </summary>
        protected HistoryHand(THistoryHand hand, TPlayerHistoryHand player, IServer server)
        {
            if (player != null)
            {
                Id = player.guid.GetBaseGUID();
                Nickname = player.gamer.GetGamer(server).Nickname;
            }
            else
            {
                Id = hand.guid.GetBaseGUID();
            }

            Number = hand.number;
            // If the transport has no bans, Bans stays null rather than an empty list; Captchas
            // and Winners work the same way.
            if (hand.bans != null)
            {
                Bans = hand.bans.Select(ban => new BLBanInfo(ban)).ToList();
            }
            if (hand.captchas != null)
            {
                Captchas = hand.captchas.Select(captcha => new BLCaptcha(captcha)).ToList();
            }
            PlayerThirdPartySofts = PlayerThirdPartySoftTransportConverter.Create(hand.thirdPartySoft, server);
            if (hand.winners != null)
            {
                // Joins the winner nicknames with a comma and a space, so winners "A" and "B" give
                // "A, B".
                Winners = string.Join(", ", hand.winners.Select(winner => winner.nickname));
            }
            StartDate = hand.startDate.GetDateTime();
            EndDate = hand.endDate.GetDateTime();

            var sessionData = SessionDataCache.Instance[server];
            // The dictionary indexer throws KeyNotFoundException if the hand's game name is not in
            // the cached games configuration.
            Game = sessionData.GamesConfig.GamesDictionary[hand.gameName];
            // A missing level becomes 0.
            Level = hand.level.GetValueOrDefault();
            TableId = hand.tableId.GetBaseGUID();
            TableSettingId = hand.tableSettingsId.GetBaseGUID();
            IsTableSettingActive = hand.tableSettingActive;
            TableName = hand.name;
            TournamentId = hand.tournamentId.GetBaseGUID();
            // TournamentType keeps its default enum value when the transport carries no tournament
            // type.
            if (hand.tournamentType != null)
            {
                var tourneyTypeConverter = new ServerConstants.TourneyTypeEnumConverter(sessionData.Constants.TourneyTypes);
                    TournamentType = tourneyTypeConverter.CreateEnum(hand.tournamentType);
            }
            TournamentName = hand.tournamentName;
            TournamentSettingId = hand.tournamentSettingId.GetBaseGUID();
            BountyJackpotWin = hand.bountyJackpotWin;
        }

        /// <summary>
        /// Bot hands give an empty third-party software list. Bans, Captchas, Level, the table
        /// setting id and all tournament fields keep their defaults.
        /// </summary>
        protected HistoryHand(TBotHand hand, IServer server)
        {
            Id = hand.guid.GetBaseGUID();
            Number = hand.handNumber;

            PlayerThirdPartySofts = new List<PlayerThirdPartySoft>();
            // Bot winners already arrive as a single string, so no join is needed.
            Winners = hand.winners;

            StartDate = hand.startDate.GetDateTime();
            EndDate = hand.finishDate.GetDateTime();

            var sessionData = SessionDataCache.Instance[server];
            Game = sessionData.GamesConfig.GamesDictionary[hand.gameName];

            TableId = hand.tableId.GetBaseGUID();
            IsTableSettingActive = hand.tableSettingActive;
            TableName = hand.tableName;
            
            Nickname = new BLBotPerson(hand.bot, server).NickName;
        }

        public static HistoryHand Create(TBaseTransportObject hand, IServer server)
        {
            // Matching is by runtime type, in order: bare poker and Chinese poker hands first,
            // then player-wrapped hands, then rummy.
            switch (hand)
            {
                case TPokerHand pokerHand:
                    return new PokerHand(pokerHand, server);
                case TChinesePokerHand chinesePokerHand:
                    return new ChinesePokerHand(chinesePokerHand, server);
                case TPlayerHistoryHand playerHand:
                    // A player-wrapped hand is sorted again by its inner hand, so the subclass
                    // still gets the player record.
                    switch (playerHand.hand)
                    {
                        case TPokerHand pokerHand:
                            return new PokerHand(pokerHand, playerHand, server);
                        case TChinesePokerHand chinesePokerHand:
                            return new ChinesePokerHand(chinesePokerHand, playerHand, server);
                    }
                    // A player record whose inner hand is neither poker type falls out here and
                    // ends in the exception below.
                    break;
                case TRummyHand rummyHand:
                    return new BLHandName(rummyHand, server);
            }
            // Also reached for any transport type not listed, for example a bot hand, which has
            // its own constructors instead.
            throw new LogicException($"Unknown hand type: {hand.GetType()}");
        }

        public long Number { get; }
        public string Winners { get; set; }
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
        public BLBaseGame Game { get; }
        public IReadOnlyList<BLBanInfo> Bans { get; }
        public IReadOnlyList<BLCaptcha> Captchas { get; }
        public IReadOnlyList<PlayerThirdPartySoft> PlayerThirdPartySofts { get; }
        public int Level { get; }
        public string TableName { get; }
        public BLBaseGUID TableId { get; }
        public BLBaseGUID TableSettingId { get; }
        public bool IsTableSettingActive { get; }
        public string Nickname { get; }
        public BLBaseGUID TournamentId { get; }
        public ServerConstants.TourneyTypes TournamentType { get; }
        public string TournamentName { get; }
        public BLBaseGUID TournamentSettingId { get; }
        public bool BountyJackpotWin { get; }
    }
}
