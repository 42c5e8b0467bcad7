/*
 * Turns one transport-layer TPlayerSummaryInfo record into a read-only summary of a single player
 * for a report. The protected constructor does all the work once. It converts money amounts
 * through TLConverter and dates through TLConverterBase, derives the status model and status text
 * from one status id, and builds explorer links to the affiliate and the referring player. Several
 * getters read straight from the converted Player object rather than from the record. Attributes
 * on each property set its caption, category, format and the feature keys it is tied to, while
 * GetOrderProperties fixes the property order by name.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    [ClassVersion("2.46")]
    class BLPlayerSummaryInfo : BLReportBase, IPlayerSummaryInfo
    {
        #region ctor

        /// <summary>
        /// Leaves every get-only property at its default, so Player is null here; only the Network
        /// and NickName getters check for that.
        /// </summary>
        protected BLPlayerSummaryInfo()
        {
        }

        /// <summary>
        /// Each value is computed once here; all report properties are get-only, so nothing changes
        /// after construction.
        /// </summary>
        protected BLPlayerSummaryInfo(TPlayerSummaryInfo info, IServer server) : base(info, server)
        {
            // Player must be converted first, because Ssn, Sex and Email further down read from
            // Player rather than from info.
            Player = TLConverter.GetPlayer(info.player, server);

            Balance = TLConverter.GetMoney(info.balance, false);

            // Birthday is optional in the record; without it the property keeps default(DateTime),
            // which is DateTime.MinValue.
            if (info.birthday != null)
            {
                Birthday = (new BLBirthday(info.birthday)).Date;
            }
            Cash = TLConverter.GetMoney(info.cash, false);
            Bonus = TLConverter.GetMoney(info.bonus, false);
            GameCount = info.gameCount;
            IpAddress = info.ipAddress;
            LastIp = info.lastIp;
            ChatAllowed = info.chatAllowed;
            Hud = info.hud;

            // Registration date has no null check here, unlike the reactivation date below, which
            // goes through the nullable converter.
            RegDate = TLConverterBase.GetDateTime(info.regDate);
            // The status id is converted once and feeds both the hidden Status enum model and the
            // visible StatusName.
            BLBaseGUID statusId = TLConverterBase.GetBaseGUID(info.status);
            Status = new PlayerStatusEnumConverter(Constants.PlayerStatus).CreateEnum(statusId);

            DateTime? reactivationDate = TLConverterBase.GetDateTimeNullable(info.reactivationDate);
            // StatusName combines the status id, the reactivation date (null when the record has
            // none), the trust flag, and the server constants and dictionaries.
            StatusName = new PlayerStatusInfo(statusId, reactivationDate,  info.trust, Constants, ServerDictionaries);
            IsDeclined = info.declineDeposits;
            IsTrust = info.trust;
            IsSuspicious = info.suspicious;
            IsBlackList = info.suspiciousByBlackList;

            //проверяем право на возможность отправки SMS
            if (FeatureManager.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server))
            {
                // With SMS notification enabled, the phone carries its verified flag; otherwise
                // only the number is kept and no verification state is passed.
                Phone = new PhoneWithConfirmation(info.phone, info.phoneVerified);
            }
            else
            {
                Phone = new PhoneWithConfirmation(info.phone);
            }

            //affiliate
            BLPublicUserInfo relatedAffiliate = TLConverter.GetPublicUserInfo(info.affiliate, server);
            // ReferrerLink stays null when the record names no affiliate, so the column has
            // nothing to link to.
            ReferrerLink = relatedAffiliate != null ? new UserExplorerLink(relatedAffiliate) : null;

            BLPublicPlayerInfo playerInfo = TLConverter.GetPublicPlayerInfo(info.referredBy, server);
            // ReferredByLink is built the same way from the referring player, and is null when
            // there is none.
            ReferredByLink = playerInfo != null ? new PlayerExplorerLink(playerInfo, true) : null;

            IsStoredDoc = info.storedDoc;
            // Unlike the other amounts, tournament money is converted with the WalletPocket
            // constant.
            TournamentMoney = TLConverter.GetMoney(info.tournamentMoney, Constants.WalletPocket, false);
            // Tickets is a sum of ticket costs: with ticketsCost 10 and tmTicketsCost 5 it starts
            // at 15, and a live ticket cost of 2 makes it 17.
            Tickets = TLConverter.GetMoney(info.ticketsCost, false) + TLConverter.GetMoney(info.tmTicketsCost, false);
            // Live ticket cost is optional and is added only when present; the other two costs are
            // always added.
            if (info.liveTicketsCost != null)
            {
                Tickets += TLConverter.GetMoney(info.liveTicketsCost, false);
            }                

            // Level info is optional; without it both PlayerLevelInfo and PlayerLevel stay null.
            if (info.levelInfo != null)
            {
                PlayerLevelInfo = new BLPlayerLevelInfo(info.levelInfo);
                // component value for report column visibility
                PlayerLevel = PlayerLevelInfo.CompPointsLevelName;
            }

            // SSN and its verified flag come from the converted Player, not from the summary
            // record.
            Ssn = new SsnWithVerification(Player.Ssn, Player.SsnVerified);

            Deposits = TLConverter.GetMoney(info.deposits, false);
            Withdrawals = TLConverter.GetMoney(info.withdrawals, false);
            TransfersFromAgents = TLConverter.GetMoney(info.transfersFromAgents, false);
            TransfersToAgents = TLConverter.GetMoney(info.transfersToAgents, false);

            Money inPlayBonus = TLConverter.GetMoney(info.inPlayBonus, false);
            Money inPlayCash = TLConverter.GetMoney(info.inPlayCash, false);
            // Shows the total next to the in-play part: with cash 100 and in-play cash 20 the text
            // reads "100 (20)", each amount formatted through ServerFormatProvider.
            DetailedCash = string.Format(ServerFormatProvider, "{0} ({1})", Cash, inPlayCash);
            DetailedBonus = string.Format(ServerFormatProvider, "{0} ({1})", Bonus, inPlayBonus);
            GameBonus = TLConverter.GetMoney(info.gameBonus, false);
            Comppoints = TLConverter.GetMoney(info.compPoints, false);

            ReceiveNews = info.receiveNews;
            // Country is a selector over the "SYNTH_COUNTRIES" dictionary, positioned on the
            // record's country value.
            Country = TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, info.country);

            // Sex uses the generic selector keyed by the player's BLBaseGUID.
            Sex = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_PLAYER_SEXTYPE", server, Player.Sex, true);

            LastLobbyEntryDate = TLConverterBase.GetDateTime(info.lastLobbyEntryDate);
            LastVisitDate = TLConverterBase.GetDateTime(info.lastVisitDate);

            RegistrationPromoCodeName = info.registrationPromoCodeName;

            //проверяем право на возможность отправки писем
            if (FeatureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server))
            {
                // As with the phone, the confirmation flag is carried only when email notification
                // is enabled.
                Email = new EmailWithConfirmation(Player.Email, Player.EmailConfirmed);
            }
            else
            {
                Email = new EmailWithConfirmation(Player.Email);
            }
            // Groups are built from three lists: simple inclusion, permanent inclusion and
            // permanent exclusion. GroupIds below delegates to this object.
            PlayerGroups = new BLPlayerGroupsInfo(info.simplyIncludedInGroups, info.permanentlyIncludedInGroups, info.permanentlyExcludedFromGroups, server);
            // The clan list is joined into one multi-line string, which the Clans property shows
            // as a memo field.
            Clans = StringUtils.GetMultiLineString(info.clans);
        }
        #endregion
        #region Public properties

        /// <summary>
        /// Null when the record has no referring player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Referred by")]
        [ShowLinkButton]
        [Feature(FeatureKeys.P2P_REFERRING)]
        public PlayerExplorerLink ReferredByLink { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink Account
        {
            // Builds a new link to the player on every read rather than storing one.
            get { return new PlayerExplorerLink(Player); }
        }

        [DescriptionText("Player alias")]
        [CommonCategory]
        [DisplayText("Alias")]
        public string Alias
        {
            get { return Player.Alias; }
        }

        [DescriptionText("Player full name")]
        [CommonCategory]
        [DisplayText("Full name")]
        public string FullName
        {
            get { return Player.FullName; }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Network
        {
            get
            {
                // Returns an empty string instead of throwing when Player was never set.
                if (Player == null)
                    return string.Empty;

                return Player.Network;
            }
        }

        /// <summary>
        /// Gets the balance
        /// </summary>
        [DescriptionText("Player balance")]
        [CommonCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Balance { get; }

        /// <summary>
        /// Holds DateTime.MinValue when the record had no birthday.
        /// </summary>
        [CommonCategory]
        [DisplayText("Birthday")]
        public DateTime Birthday { get; }

        /// <summary>
        /// Gets the cash
        /// </summary>
        [CommonCategory]
        [DisplayText(" - Cash")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Cash { get; }

        /// <summary>
        /// Formatted text rather than Money, so it holds both cash figures at once.
        /// </summary>
        [CommonCategory]
        [DisplayText(" - Cash (In play)")]
        public string DetailedCash { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public string NickName
        {
            get
            {
                if (Player == null)
                    return string.Empty;

                return Player.NickName;
            }
        }

        /// <summary>
        /// Gets the bonus
        /// </summary>
        [DescriptionText("Player bonus")]
        [CommonCategory]
        [DisplayText(" - BM")]
        [Feature(FeatureKeys.BONUS_MONEY)]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Bonus { get; }

        /// <summary>
        /// Same "total (in play)" text as DetailedCash, for bonus money.
        /// </summary>
        [CommonCategory]
        [DisplayText(" - BM (In play)")]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public string DetailedBonus { get; }

        /// <summary>
        /// Gets the game bonus
        /// </summary>
        [CommonCategory]
        [DisplayText("GB")]
        [Feature(FeatureKeys.GAME_BONUS)]
        public Money GameBonus { get; }

        /// <summary>
        /// The game count from the record, captioned as "Matches".
        /// </summary>
        [CommonCategory]
        [DisplayText("Matches")]
        public long GameCount { get; }

        [CommonCategory]
        [DisplayText("Deposits")]
        [Feature(FeatureKeys.DEPOSITS)]
        public Money Deposits { get; }

        [CommonCategory]
        [DisplayText("Withdrawals")]
        [Feature(FeatureKeys.CASHOUTS)]
        public Money Withdrawals { get; }

        [CommonCategory]
        [DisplayText("Transfers from agents")]
        [Feature(FeatureKeys.AGENTS)]
        public Money TransfersFromAgents { get; }

        [CommonCategory]
        [DisplayText("Transfers to agents")]
        [Feature(FeatureKeys.AGENTS)]
        public Money TransfersToAgents { get; }

        /// <summary>
        /// Gets the IP address
        /// </summary>
        [DescriptionText("Player IP address")]
        [CommonCategory]
        [DisplayText("Registration IP")]
        [DefaultHidden]
        public string IpAddress { get; }

        /// <summary>
        /// Last known IP; the registration IP above is hidden by default.
        /// </summary>
        [CommonCategory]
        [DisplayText("Last IP")]
        public string LastIp { get; }

        /// <summary>
        /// Gets date reg.
        /// </summary>
        [DescriptionText("Player registration date")]
        [CommonCategory]
        [DisplayText("Registration date")]
        [DisplayFormatString("G")]
        public DateTime RegDate { get; }

        /// <summary>
        /// Gets the status
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo StatusName { get; }

        /// <summary>
        /// Gets a value indicating whether is declined.
        /// </summary>
        [DescriptionText("Player decline deposits status")]
        [CommonCategory]
        [DisplayText("Decline deposits")]
        [Feature(FeatureKeys.DEPOSITS)]
        public bool IsDeclined { get; }

        /// <summary>
        /// Gets a value indicating whether is trust.
        /// </summary>
        [DescriptionText("Player trust status")]
        [CommonCategory]
        [DisplayText("Trusted")]
        [DefaultHidden]
        public bool IsTrust { get; }

        /// <summary>
        /// Gets a value indicating whether is suspicious.
        /// </summary>
        [DescriptionText("Player suspicious status")]
        [CommonCategory]
        [DisplayText("Suspicious")]
        public bool IsSuspicious { get; }

        /// <summary>
        /// Gets a value indicating whether is in black list.
        /// </summary>
        [DescriptionText("Player in black list")]
        [CommonCategory]
        [DisplayText("Black list")]
        [Feature(FeatureKeys.BLACK_LIST)]
        public bool IsBlackList { get; }

        /// <summary>
        /// Gets the referrer
        /// </summary>
        [DescriptionText("Player affiliate")]
        [CommonCategory]
        [DisplayText("Agent/Affiliate")]
        [ShowLinkButton]
        [Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]   
        public UserExplorerLink ReferrerLink { get; }
        
        [CommonCategory]
        [DisplayText("Allow chat")]
        public bool ChatAllowed { get; }

        [CommonCategory]
        [DisplayText("Player config HUD")]
        [Feature(FeatureKeys.HUD)]
        public bool Hud { get; }

        [CommonCategory]
        [DisplayText("Email")]
        public EmailWithConfirmation Email { get; }

        [CommonCategory]
        [DisplayText("Groups")]
        public BLPlayerGroupsInfo PlayerGroups { get; }

        [CommonCategory]
        [DisplayText("Phone")]
        public PhoneWithConfirmation Phone { get; }

        /// <summary>
        /// Read from Player on each access, with no null check.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId
        {
            get { return Player.ShortId; }
        }

        [CommonCategory]
        [DisplayText("Docs")]
        public bool IsStoredDoc { get; }
        
        [CommonCategory]
        [DisplayText("TM")]
        [EditMaskString(EditMaskKeys.Money)]
        [Feature(FeatureKeys.TOURNAMENT_MONEY)]
        public Money TournamentMoney { get; }

        /// <summary>
        /// The combined ticket cost summed in the constructor, not a single source field.
        /// </summary>
        [CommonCategory]
        [DisplayText("Tickets")]
        [EditMaskString(EditMaskKeys.Money)]
        [Feature(FeatureKeys.TICKETS)]
        public Money Tickets { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money Comppoints { get; }

        /// <summary>
        /// Null when the record had no level info.
        /// </summary>
        [CommonCategory]
        [DisplayText("Level")]
        [Feature(FeatureKeys.PLAYER_CP_LEVEL)]
        public string PlayerLevel { get; }


        /// <summary>
        /// Built in the constructor from Player's SSN and its verified flag.
        /// </summary>
        [CommonCategory]
        [DisplayText("SSN")]
        [Feature(FeatureKeys.SSN)]
        public SsnWithVerification Ssn { get; }

        [CommonCategory]
        [DisplayText("Receive news")]
        public bool ReceiveNews { get; }

        /// <summary>
        /// Selector over the country dictionary, positioned on the player's country.
        /// </summary>
        [CommonCategory]
        [DisplayText("Country")]
        public TypesSelector Country { get; }

        /// <summary>
        /// Selector over the sex-type dictionary, built from Player.Sex.
        /// </summary>
        [CommonCategory]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public TypesSelector Sex { get; }

        [CommonCategory]
        [DisplayText("Last lobby entry")]
        [DisplayFormatString("G")]
        public DateTime LastLobbyEntryDate { get; }

        /// <summary>
        /// Converted from the record's last visit date in the constructor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Last visit")]
        [DisplayFormatString("G")]
        public DateTime LastVisitDate { get; }

        [CommonCategory]
        [DisplayText("Registration promo code")]
        [Feature(FeatureKeys.PROMOTIONAL_CODES)]
        public string RegistrationPromoCodeName { get; }

        /// <summary>
        /// One multi-line string from the clan list, not a collection.
        /// </summary>
        [CommonCategory]
        [DisplayText("Clans")]
        [MemoString]
        [Feature(FeatureKeys.CLANS)]
        public string Clans { get; }

        /// <summary>
        /// Delegates to the player's attribute list on each read.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> Attributes
        {
            get { return Player.Attributes; }
        }

        /// <summary>
        /// Full level object with no report attributes; PlayerLevel holds only its level name.
        /// </summary>
        public BLPlayerLevelInfo PlayerLevelInfo { get; }

        public PlayerStatus Status { get; } // status report property is hidden and used as formatting model

        #endregion
        #region overrides of BLReportParams, IReport

        /// <summary>
        /// Names the Account property, the link to the player itself.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return "Account"; }
        }

        /// <summary>
        /// The converted player, set first in the constructor. Several getters and GetCaption
        /// depend on it.
        /// </summary>
        public BLPlayer Player { get; }
        #endregion
        #region IPlayerRefGUID Members

        /// <summary>
        /// Delegates to the groups object built in the constructor, so the ids match the Groups
        /// column.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> GroupIds { get { return PlayerGroups.GroupIds; } }

        #endregion

        /// <summary>
        /// The report caption is the player's own caption.
        /// </summary>
        public override string GetCaption()
        {
            return Player.GetCaption();
        }

        /// <summary>
        /// Entries are plain strings that must match property names exactly, so renaming a property
        /// means updating it here too. A new array is returned on each call. DetailedCash,
        /// DetailedBonus, PlayerLevelInfo and Status are not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "Network",
                "Alias",
                "ShortId",
                "Account",
                "NickName",
                "Email",
                "FullName",
                "Ssn",
                "StatusName",
                "Attributes",
                "IsTrust",
                "IsSuspicious",
                "IsBlackList",
                "IsStoredDoc",
                "RegDate",
                "LastVisitDate",
                "GameCount",
                "Balance",
                "Cash",
                "Bonus",
                "GameBonus",
                "TournamentMoney",
                "Tickets",
                "Comppoints",
                "Deposits",
                "Withdrawals",
                "TransfersFromAgents",
                "TransfersToAgents",
                "PlayerLevel",
                "PlayerGroups",
                "Clans",
                "Birthday",
                "Sex",
                "Phone",
                "Country",
                "LastIp",
                "IpAddress",
                "RegistrationPromoCodeName",
                "ReferredByLink",
                "ReferrerLink",
                "IsDeclined",
                "ChatAllowed",
                "Hud",
                "ReceiveNews"
            };
        }
    }
}
