/*
 * Converts poker windfall tournament settings between the transport object TPokerWindfallSettings
 * and the PokerWindfallSetting model, in both directions. The protected constructor reads a
 * transport object and exposes the result through WindfallSetting. For that it uses the per-server
 * session cache to get the game's wallet, the wallet-pocket constants and the tourney-type
 * constants. The static CreateTransport goes the other way, using a constants object the caller
 * supplies. It routes most money fields through GetPocketMoney so they share the setting's wallet
 * and pocket, and fills several transport fields with fixed constants rather than setting values.
 * Ticket settings travel separately through TransportExtensions: Create reads them, and
 * UpdateTransport writes them after the transport object is built.
 */
#nullable enable

using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Transport
{
    internal class PokerWindfallTransportConverter
    {
        /// <summary>
        /// Set once, as the last step of the constructor; it is getter-only, so it cannot be
        /// replaced afterwards.
        /// </summary>
        public PokerWindfallSetting WindfallSetting { get; }

        /// <summary>
        /// Protected, so it can run only from this class or a derived type. Every model property is
        /// filled in one object initializer, so a transport field that is not mapped here is lost
        /// when a setting is read.
        /// </summary>
        protected PokerWindfallTransportConverter(TPokerWindfallSettings obj, IServer server)
        {
            // Session data is cached per server. It supplies the games config for the wallet
            // lookup and the constants used for the pocket, tourney type and ticket conversions.
            var sessionData = SessionDataCache.Instance[server];

            // Kept in a local because it is used both for the GameName property and as the key for
            // the wallet lookup.
            var windfallSettingsGameName = obj.gameName;
            // Captions and descriptions are combined into one names object; CreateTransport splits
            // them back into the two transport fields.
            var windfallSettingNames = TournamentSettingNameTransportConverter.CreateFromTransport(obj.captions, obj.descriptions);
            // The status GUID is passed to the setting's constructor here and is also assigned
            // again to the Status property below.
            var windfallSettingStatusId = TLConverterBase.GetBaseGUID(obj.status);
            // The setting's own id; CreateTransport writes it back as guid.
            var windfallSettingId = TLConverterBase.GetBaseGUID(obj.guid);

            // The wallet is looked up by game name, so that name must be a key of the session's
            // games dictionary. The pocket is taken from the totalCost money rather than from a
            // separate field; CreateTransport writes it into both totalCost and pocket. Null tags
            // and null deal-making settings become empty ones, while null bomb-pot settings stay
            // null. TourneyType turns a GUID into an enum through the session's tourney-type
            // constants, and ticket settings are read with the Windfall tourney type.
            var windfallSetting = new PokerWindfallSetting(windfallSettingNames, windfallSettingStatusId, windfallSettingId)
            {
                GameName = windfallSettingsGameName,
                WalletId = sessionData.GamesConfig.GamesDictionary[windfallSettingsGameName].Wallet,
                PocketType = TLConverter.GetMoney(obj.totalCost, sessionData.Constants.WalletPocket, false).Pocket,
                Tags = obj.tags?.ToList() ?? new(),
                Seats = obj.seats,
                PlayerTimeBank = TLConverter.GetTimeSpan(obj.playerTimeBank),
                AdditionalTimeBank = TLConverter.GetTimeSpan(obj.additionalTimeBank),
                ActionTimeOut = TLConverter.GetTimeSpan(obj.actionTimeOut),
                SeatingPeriod = TLConverter.GetTimeSpan(obj.seatingPeriod),
                BlindStructureId = TLConverterBase.GetBaseGUID(obj.blindId),
                PointsStructureId = TLConverterBase.GetBaseGUID(obj.pointsId),
                PayoutTableId = TLConverterBase.GetBaseGUID(obj.payoutId),
                AllowCash = obj.allowCash,
                AllowCompPoints = obj.allowCompPoints,
                AllowTournamentMoney = obj.allowTournamentMoney,
                LevelLength = TLConverter.GetTimeSpan(obj.levelLength),
                BuyIn = TLConverter.GetDecimal(obj.buyIn),
                Fee = TLConverter.GetDecimal(obj.fee),
                ChipsPerPlayer = new Chips(obj.chipsPerPlayer).Value,
                MaxEntriesPerPlayer = obj.entryCount,
                JackpotAmount = TLConverter.GetDecimal(obj.jackpotAmount),
                JackpotId = TLConverterBase.GetBaseGUID(obj.jackpotId),
                JackpotFee = TLConverter.GetDecimal(obj.jackpotFee),
                ShowRecentWinnersMinMultiplier = obj.showRecentWinnersMinMultiplier,
                ChatAccessibility = TLConverterBase.GetBaseGUID(obj.chatAccessibility),
                AccessRule = TLConverterBase.GetBaseGUID(obj.accessRule),
                HideTournamentChecked = obj.hideIfPlayerDoesntPassRule,
                ReconnectionAccessRule = TLConverterBase.GetBaseGUID(obj.reconnectionAccessRule),
                Status = TLConverterBase.GetBaseGUID(obj.status),
                DealMakingSettings = obj.dealMakingSettings != null ? new(obj.dealMakingSettings) : new(),
                EnableNow = obj.enableNow,
                AllowTournamentTickets = obj.allowTournamentTickets,
                BlindPosition = TLConverterBase.GetBaseGUID(obj.blindPosition),
                ScoringType = TLConverterBase.GetBaseGUID(obj.scoringType),
                RoyaltyType = TLConverterBase.GetBaseGUID(obj.royaltyType),
                FantasyType = TLConverterBase.GetBaseGUID(obj.fantasyType),
                TourneyType = new TourneyTypeEnumConverter(sessionData.Constants.TourneyTypes).CreateEnum(TLConverterBase.GetBaseGUID(obj.tourneyType)),
                FirstStreetTimeout = TLConverter.GetTimeSpan(obj.firstStreetTimeout),
                NextStreetTimeout = TLConverter.GetTimeSpan(obj.nextStreetTimeout),
                FantasyTimeout = TLConverter.GetTimeSpan(obj.fantasyTimeout),
                TeenPattiGameParams = new TeenPattiGameParams(obj.teenPattiGameParams),
                TicketsSettings = TransportExtensions.Create(obj, TourneyTypes.Windfall, sessionData.Constants),
                Flipout = obj.flipout,
                AllInOrFold = obj.allInOrFold,
                BountyJackpotId = TLConverterBase.GetBaseGUID(obj.bountyJpId),
                BountyJackpotFee = TLConverter.GetDecimal(obj.bountyJpFee),
                BombPotSettings = obj.bombPotSettings == null ? null : BombPotSettingsTransportConverter.Create(obj.bombPotSettings)
            };

            WindfallSetting = windfallSetting;
        }

        /// <summary>
        /// Builds transport money for one amount in the setting's wallet and pocket, and passes
        /// walletPocket to PreparePocketMoney. For example, a BuyIn of 10 with wallet W and pocket
        /// P becomes Money(10, W, P, false) and then a TPocketMoney. Both walletId and pocket may
        /// be null, as their types allow.
        /// </summary>
        private static TPocketMoney GetPocketMoney(decimal decimalValue, BLBaseGUID? walletId, PocketType? pocket, BLWalletPocket walletPocket)
        {
            return TLConverter.PreparePocketMoney(new Money(decimalValue, walletId, pocket, false), walletPocket);
        }

        /// <summary>
        /// Unlike the constructor, this does not touch the session cache. Every constant GUID it
        /// writes (break type, share type, password type, tourney type, pocket) comes from the
        /// constants argument.
        /// </summary>
        public static TPokerWindfallSettings CreateTransport(PokerWindfallSetting windfallSetting, BLConstants constants)
        {
            // Splits the combined names back into the caption and description transport fields
            // that the constructor reads.
            var (tNameConverter, tDescriptionConverter) = TournamentSettingNameTransportConverter.CreateTransport(windfallSetting.WindfallSettingNames);
            var walletPocketConstants = constants.WalletPocket;

            // Seats is written to seats, minPlayers and maxPlayers alike, so all three carry the
            // same count. Break schedule, share type and password type are always None, Local and
            // NoPassword. Guaranteed prize, knockout bounty and buyinToMove are always zero, in
            // the setting's wallet and pocket. jackpotAmount goes through PrepareMoney with the
            // wallet only, without the pocket. pocket is null when PocketType is null, and
            // teenPattiGameParams is null when the setting has none.
            var obj = new TPokerWindfallSettings
            {
                guid = TLConverter.PrepareGuid(windfallSetting.Id),
                captions = tNameConverter,
                descriptions = tDescriptionConverter,
                gameName = windfallSetting.GameName,
                enableNow = windfallSetting.EnableNow,
                tags = [.. windfallSetting.Tags],
                levelLength = TLConverter.PrepareMilliseconds(windfallSetting.LevelLength),
                breakScheduleType = TLConverter.PrepareGuid(constants.TournamentBreakType.None),
                actionTimeOut = TLConverter.PrepareMilliseconds(windfallSetting.ActionTimeOut),
                playerTimeBank = TLConverter.PrepareMilliseconds(windfallSetting.PlayerTimeBank),
                additionalTimeBank = TLConverter.PrepareMilliseconds(windfallSetting.AdditionalTimeBank),
                seatingPeriod = TLConverter.PrepareMilliseconds(windfallSetting.SeatingPeriod),
                buyIn = GetPocketMoney(windfallSetting.BuyIn, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                fee = GetPocketMoney(windfallSetting.Fee, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                chipsPerPlayer = new Chips(windfallSetting.ChipsPerPlayer).CreateTransport(),
                entryCount = windfallSetting.MaxEntriesPerPlayer,
                totalCost = GetPocketMoney(windfallSetting.TotalCost, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                jackpotAmount = TLConverter.PrepareMoney(windfallSetting.JackpotAmount, windfallSetting.WalletId),
                jackpotId = TLConverter.PrepareGuid(windfallSetting.JackpotId),
                jackpotFee = GetPocketMoney(windfallSetting.JackpotFee, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                showRecentWinnersMinMultiplier = windfallSetting.ShowRecentWinnersMinMultiplier,
                seats = windfallSetting.Seats,
                minPlayers = windfallSetting.Seats,
                maxPlayers = windfallSetting.Seats,
                tourneyType = TLConverter.PrepareGuid(new TourneyTypeEnumConverter(constants.TourneyTypes)!.CreateId(windfallSetting.TourneyType)),
                pocket = windfallSetting.PocketType == default ? null : TLConverter.PrepareGuid(new PocketTypesEnumConverter(walletPocketConstants).CreateId(windfallSetting.PocketType.Value)),
                status = TLConverter.PrepareGuid(windfallSetting.Status),
                shareType = TLConverter.PrepareGuid(constants.SharedTypes.Local),
                blindId = TLConverter.PrepareGuid(windfallSetting.BlindStructureId),
                pointsId = TLConverter.PrepareGuid(windfallSetting.PointsStructureId),
                payoutId = TLConverter.PrepareGuid(windfallSetting.PayoutTableId),
                passwordType = TLConverter.PrepareGuid(constants.PasswordTypes.NoPassword),
                allowCash = windfallSetting.AllowCash,
                allowTournamentMoney = windfallSetting.AllowTournamentMoney,
                allowCompPoints = windfallSetting.AllowCompPoints,
                accessRule = TLConverter.PrepareGuid(windfallSetting.AccessRule),
                hideIfPlayerDoesntPassRule = windfallSetting.HideTournamentChecked,
                reconnectionAccessRule = TLConverter.PrepareGuid(windfallSetting.ReconnectionAccessRule),
                chatAccessibility = TLConverter.PrepareGuid(windfallSetting.ChatAccessibility),
                guarantedPrize = GetPocketMoney(0, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                knockoutBounty = GetPocketMoney(0, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                buyinToMove = GetPocketMoney(0, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                dealMakingSettings = windfallSetting.DealMakingSettings.CreateTransport(),
                allowTournamentTickets = windfallSetting.AllowTournamentTickets,
                blindPosition = TLConverter.PrepareGuid(windfallSetting.BlindPosition),
                scoringType = TLConverter.PrepareGuid(windfallSetting.ScoringType),
                royaltyType = TLConverter.PrepareGuid(windfallSetting.RoyaltyType),
                fantasyType = TLConverter.PrepareGuid(windfallSetting.FantasyType),
                fantasyTimeout = TLConverter.PrepareMilliseconds(windfallSetting.FantasyTimeout),
                firstStreetTimeout = TLConverter.PrepareMilliseconds(windfallSetting.FirstStreetTimeout),
                nextStreetTimeout = TLConverter.PrepareMilliseconds(windfallSetting.NextStreetTimeout),
                teenPattiGameParams = windfallSetting.TeenPattiGameParams?.CreateTransport(),
                flipout = windfallSetting.Flipout,
                allInOrFold = windfallSetting.AllInOrFold,
                bountyJpId = TLConverter.PrepareGuid(windfallSetting.BountyJackpotId),
                bountyJpFee = GetPocketMoney(windfallSetting.BountyJackpotFee, windfallSetting.WalletId, windfallSetting.PocketType, walletPocketConstants),
                bombPotSettings = windfallSetting.BombPotSettings == null ? null : BombPotSettingsTransportConverter.ConvertToTransport(windfallSetting.BombPotSettings)
            };

            // Tickets are applied after the initializer because UpdateTransport takes the built
            // object to write into. It is the counterpart of the TransportExtensions.Create call
            // in the constructor.
            TransportExtensions.UpdateTransport(windfallSetting.TicketsSettings, obj, constants);

            return obj;
        }
    }
}
