/*
 * Builds one read-only row of the tournament players report from a TTournamentPlayer transport
 * object. The constructor converts ids, money, dictionary values and multi-line lists through
 * server-backed converters, and derives flags such as HasPlace, IsStarted, IsSessionClosed and
 * HasCaptcha from the same data. After construction, UpdateProperties refreshes only the status
 * text and status enum. The player, ban info and server are exposed through IDataForBunUnbanAction
 * for ban actions. BLPlaceRange renders the finishing place and shows a dash when no place is
 * assigned.
 */
using System;
using CSharpFunctionalExtensions;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using BLUserTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLUserTypes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal abstract class BLBaseTournamentPlayers : BLReportBase, INewContextObject, IDataForBunUnbanAction
    {
        protected BLBaseTournamentPlayers()
        {
        }

        /// <summary>
        /// The user is converted once and reused for Nickname, Login, ShortId, PlayerLogin and
        /// PlayerId. Nickname and BanInfo must be assigned before NicknameValue is built, because
        /// their values are passed into it.
        /// </summary>
        protected BLBaseTournamentPlayers(TTournamentPlayer obj, IServer server) : base(obj, server)
        {
            Name = obj.tournamentCaption;
            Face = obj.playerFace;

            var userObj = TLConverter.GetUser(obj.user, server);
            Nickname = userObj.NickName;
            var uType = Constants.UserTypes;
            // The explorer link gets a true flag only when the user's type equals the player user
            // type.
            Login = new UserExplorerLink(userObj, Equals(userObj.UserType, uType.Player));
            Player = TLConverter.GetPlayer(obj.user, server);
            ShortId = userObj.ShortId;

            // When the transport has no place, Place stays null and HasPlace stays false.
            if (obj.place != null)
            {
                Place = new BLPlaceRange(obj.place);
                // The place counts as set when the range spans several places or starts at 1 or
                // higher. For example 0..0 gives false, 2..2 gives true and 3..5 gives true. This
                // is the same test BLPlaceRange.ToString uses to decide on the dash.
                HasPlace = Place.From != Place.To || Place.From > 0;
            }

            BuyIn = StringUtils.ReplaceEndsOfLines(obj.buyIn);
            Comppoints = TLConverter.GetMoney(obj.compPoints, false);

            ContextId = TLConverter.GetGUID(server, obj.tournamentId);

            // Only whether a captcha result exists is kept as a flag. The converted captcha itself
            // goes into NicknameValue further down.
            var captcha = TLConverter.GetCaptcha(obj.captcha);
            HasCaptcha = captcha != null;

            LoginDeviceId = StringUtils.GetMultiLineString(obj.loginDeviceIds);
            Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, obj.clients);
            OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, obj.operatingSystems);
            IpAddresses = StringUtils.GetMultiLineString(obj.ipAddresses);
            StartingStack = TLConverter.GetDecimal(obj.startingStack);
            FinishingStack = TLConverter.GetDecimal(obj.finishingStack);

            TournamentStatus = new TournamentStatusEnumConverter(Constants.TournamentStatuses).CreateEnum(TLConverterBase.GetBaseGUID(obj.tournamentStatus));
            Entry = obj.entry;
            Details = new BLTextSources(obj.details, server);
            // The status GUID is converted once and feeds both the display text and the enum;
            // UpdateProperties repeats exactly these two steps.
            var statusGuid = TLConverterBase.GetBaseGUID(obj.status);
            Status = GetStatus(statusGuid);
            StatusType = new TournamentPlayerStatusEnumConverter(Constants.TournamentPlayerStatus).CreateEnum(statusGuid);

            // Only Announced and Registering count as not started, so every other status counts as
            // started, including the cancelled ones.
            IsStarted = TournamentStatus != TournamentStatus.Announced
                        && TournamentStatus != TournamentStatus.Registering;

            // The session counts as closed for the completed state and the three cancellation
            // states; Running and any other status leave it open.
            IsSessionClosed = TournamentStatus == TournamentStatus.Completed ||
                              TournamentStatus == TournamentStatus.CanceledAfter ||
                              TournamentStatus == TournamentStatus.CanceledBeforeStart ||
                              TournamentStatus == TournamentStatus.Cancelling;

            PlayerLogin = UserHelper.GetLogin(userObj);
            PlayerId = userObj.Guid.GetBase();

            // BanInfo stays null when the transport carries no ban data, and that null is passed
            // on to NicknameValue.
            BanInfo = obj.banInfo != null ? new BLBanInfo(obj.banInfo) : null;
            var thirdPartyIds = TLConverterBase.GetGUIDsList(obj.thirdPartySoft);
            NicknameValue = new NicknamePlayerAttributesValue(Nickname, BanInfo, captcha, thirdPartyIds, false, false, Entry, obj.hud);

            Prize = TLConverter.GetMoney(obj.prize, Constants.WalletPocket, false);
            LrProtection = obj.lrProtection;
            PrizeType = obj.prizeType;

            // The bounty jackpot amount is converted with the same wallet pocket as the prize,
            // then paired with the win count.
            var BountyJackpotWinAmount = TLConverter.GetMoney(obj.bountyJpWinAmount, Constants.WalletPocket, false);
            BountyJackpotWin = new BountyJackpotWin(BountyJackpotWinAmount, obj.bountyJpWinCount);

            Statistics = obj.statisticsList.Create(server);
        }

        /// <summary>
        /// Maps a status id to its display text through the tournament player status dictionary;
        /// used by the constructor and UpdateProperties.
        /// </summary>
        private string GetStatus(BLBaseGUID statusId)
        {
            return ServerDictionaries.GetDictionary("DYID_TOURNAMENT_PLAYER_STATUS")[statusId];
        }

        [CommonCategory]
        [DisplayText("Buy-in")]
        [DefaultHidden]
        [MemoString]
        public string BuyIn { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money Comppoints { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink Login { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public NicknamePlayerAttributesValue NicknameValue { get; }

        [CommonCategory]
        [DisplayText("Place")]
        public BLPlaceRange Place { get; }

        [CommonCategory]
        [DisplayText("Prize")]
        [EditMaskString(EditMaskKeys.NUMBER_DECIMAL)]
        public Money Prize { get; }

        [CommonCategory]
        [DisplayText("Prize type")]
        public string PrizeType { get; }

        [CommonCategory]
        [DisplayText("BJP win")]
        [DescriptionText("Bounty jackpot win")]

        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public BountyJackpotWin BountyJackpotWin { get; }


        [CommonCategory]
        [DisplayText("Starting stack")]
        [EditMaskString(EditMaskKeys.NUMBER_DECIMAL)]
        public decimal StartingStack { get; }

        [CommonCategory]
        [DisplayText("Finishing stack")]
        [EditMaskString(EditMaskKeys.NUMBER_DECIMAL)]
        public decimal FinishingStack { get; }

        [CommonCategory]
        [DisplayText("IP addresses")]
        [MemoString]
        public string IpAddresses { get; }

        [CommonCategory]
        [DisplayText("Device ID")]
        public string LoginDeviceId { get; }

        [CommonCategory]
        [DisplayText("Clients")]
        [MemoString]
        public string Clients { get; }

        [CommonCategory]
        [DisplayText("OS")]
        [MemoString]
        public string OperatingSystems { get; }

        [CommonCategory]
        [DisplayText("Details")]
        public BLTextSources Details { get; }

        /// <summary>
        /// The setter is private because UpdateProperties overwrites this after construction;
        /// StatusType below follows the same rule.
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; private set; }

        [CommonCategory]
        [DisplayText("Statistics")]
        public SessionStatisticsList Statistics { get; }

        protected string Name { get; }

        /// <summary>
        /// The tournament's GUID as converted for this server; it identifies the context this row
        /// belongs to.
        /// </summary>
        public BLGUID ContextId { get; }

        public TournamentStatus TournamentStatus { get; }
        public bool LrProtection { get; }
        public bool HasPlace { get; }
        public bool HasCaptcha { get; }

        /// <summary>
        /// Explorer для детальной информации, отображаемой при клике на ячейку.
        /// </summary>
        public override string DefaultExplorer => "Login";
        public BLBaseGUID PlayerId { get; }
        public string Nickname { get; }
        public int Entry { get; }
        /// <summary>
        /// The entity id is the row's own base Guid, not the player's id.
        /// </summary>
        public BLBaseGUID EntityId => Guid;
        public bool IsStarted { get; }
        public bool IsSessionClosed { get; }

        /// <summary>
        /// Returns the tournament caption stored in Name.
        /// </summary>
        public string EnvironmentName => Name;
        public string PlayerLogin { get; }
        public BLBanInfo BanInfo { get; }
        public TournamentPlayerStatus StatusType { get; private set; }
        public BLPlayer Player { get; }
        /// <summary>
        /// The interface exposes the base Server explicitly, so the interface's name does not clash
        /// with the inherited member.
        /// </summary>
        IServer IDataForBunUnbanAction.Server => Server;

        public override string GetCaption()
        {
            return "Players";
        }

        /// <summary>
        /// Transport objects of any other type are ignored. For a TTournamentPlayer only StatusType
        /// and Status change; every other property keeps its constructor value.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
            if (baseObj is TTournamentPlayer obj)
            {
                var statusGuid = TLConverterBase.GetBaseGUID(obj.status);
                StatusType = new TournamentPlayerStatusEnumConverter(Constants.TournamentPlayerStatus).CreateEnum(statusGuid);
                Status = GetStatus(statusGuid);
            }
        }
    }

    /// <summary>
    /// A place range whose text turns into a placeholder when no place is assigned.
    /// </summary>
    public class BLPlaceRange : BLIntRange
    {
        /// <summary>
        /// A tab followed by a hyphen, shown instead of the range text.
        /// </summary>
        private const string NOT_SET_PLACE = "\t-";

        public BLPlaceRange(TIntRange objPlace) : base(objPlace)
        {
        }

        public override string ToString()
        {
            // A range of 0..0 shows the placeholder, while 1..1 or 0..3 fall through to the base
            // range text.
            if (From != To || From >= 1)
                return base.ToString();

            return NOT_SET_PLACE;
        }
    }
}
