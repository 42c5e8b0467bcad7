/*
 * Holds the editable state of a tournament setting and converts it to and from the transport
 * object TAbstractTournamentSettings. One constructor fills defaults for a new setting. The other
 * unpacks a transport object field by field, turning GUIDs into enums through converters built
 * from the server's session constants. ConverToTransport does the reverse and writes onto an
 * instance the subclass supplies through CreateTournamentSetting. Setter methods such as
 * SetPayoutTable, SetLateRegistration, SetEntry and SetCaption keep linked fields in step, and
 * Verify gathers localized error messages instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Instant = NodaTime.Instant;
using NodaTime.Extensions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    /// <summary>
    /// Abstract base for settings of one TournamentType. Derived classes add game-specific fields,
    /// may extend Verify and VerifyMultiEntry, and must implement CreateTournamentSetting so that
    /// ConverToTransport has an object to fill.
    /// </summary>
    internal abstract class BLBaseTournamentSetting : BLBaseLogicTransportable<TAbstractTournamentSettings>
    {
        /// <summary>
        /// Captions keyed by language, at most one per language; Name is derived from these by
        /// UpdateName whenever they change.
        /// </summary>
        private readonly IDictionary<LanguageCode, BLLocalizedString> captions;
        /// <summary>
        /// Descriptions keyed by language; unlike captions, nothing is derived from them.
        /// </summary>
        private readonly IDictionary<LanguageCode, BLLocalizedString> descriptions;
        /// <summary>
        /// Server-specific GUID sets (knockout, entry, late registration, break and payout types
        /// and so on) that the enum converters and the comparisons in this class rely on; protected
        /// so subclasses compare against the same values.
        /// </summary>
        protected readonly BLConstants constants;
        /// <summary>
        /// Session data for the server, used here for the games configuration and the default
        /// language code.
        /// </summary>
        private readonly BLSessionData sessionData;

        /// <summary>
        /// Factory for the concrete transport instance; ConverToTransport calls it first and then
        /// writes every shared field onto the result.
        /// </summary>
        protected abstract TAbstractTournamentSettings CreateTournamentSetting();

        /// <summary>
        /// Builds a brand-new setting with defaults. GameName, PayoutTableId and BlindStructureId
        /// are left null, so Verify reports the missing payout table and blind structure until they
        /// are set. GameName must name a configured game before Verify runs, because Verify looks
        /// it up.
        /// </summary>
        protected BLBaseTournamentSetting(TournamentType tournamentType, TourneyTypes tourneyType, IServer server)
        {
            sessionData = GetSessionData(server);
            // Must run before the defaults below, which read knockout, entry and share types from
            // constants.
            constants = GetConstants(server);

            TournamentType = tournamentType;
            TourneyType = tourneyType;

            Schedule = new BLOnceSchedule(server);
            DealMakingSettings = new BLDealMakingSettings();
            // The default ticket settings depend on the tourney type passed in.
            TicketsSettings = TicketsSettings.GetDefault(tourneyType);

            captions = new Dictionary<LanguageCode, BLLocalizedString>();
            descriptions = new Dictionary<LanguageCode, BLLocalizedString>();

            KnockoutType = constants.KnockoutType.None;
            PrizePoolUsage = TournamentPrizePoolUsageType.Self;
            // EntryType starts as SingleEntry, but EntryCount stays 0 here; only SetSingleEntry
            // sets it to 1.
            EntryType = constants.TournamentEntryType.SingleEntry;
            Tags = new List<string>();
            // Starts at -1 rather than 0; the transport constructor overwrites it with the stored
            // value.
            NumberInSeries = -1;
            ShareType = constants.SharedTypes.Local;
            TeenPattiGameParams = new TeenPattiGameParams(); //Take default tbz params
        }

        /// <summary>
        /// Looks the server up in the shared SessionDataCache instance; both constructors and
        /// GetConstants go through here.
        /// </summary>
        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        /// <summary>
        /// Constants come from the same cached session data, so constants and sessionData always
        /// describe the same server.
        /// </summary>
        private static BLConstants GetConstants(IServer server)
        {
            return GetSessionData(server).Constants;
        }

        /// <summary>
        /// Rebuilds the state from a transport object. Several steps depend on earlier ones:
        /// TourneyType before TicketsSettings and MaxPlayers, captions before UpdateName,
        /// KnockoutBounty before KnockoutType, RebuyFee before RebuyPrizeFee, and
        /// EnableLateRegistration before MaxPlayers.
        /// </summary>
        protected BLBaseTournamentSetting(TAbstractTournamentSettings obj, TournamentType tournamentType,
            IServer server)
            : base(obj)
        {
            sessionData = GetSessionData(server);
            constants = GetConstants(server);

            TournamentType = tournamentType;
            // The tourney type arrives as a GUID and is mapped back to the TourneyTypes enum
            // through the server's tourney type constants.
            TourneyType = new TourneyTypeEnumConverter(constants.TourneyTypes).CreateEnum(obj.tourneyType.GetBaseGUID());
            GameName = obj.gameName;
            // Assigned through the Tags property, whose setter turns a missing array into an empty
            // list.
            Tags = obj.tags?.ToList();

            // The wallet comes from the game's configuration rather than from the transport
            // object, so GameName must match a key in the games dictionary.
            BLBaseGame game = sessionData.GamesConfig.GamesDictionary[GameName];
            WalletId = game.Wallet;
            // Only the pocket of totalCost is read; ConverToTransport later writes every money
            // field with this same wallet and pocket.
            PocketType = obj.totalCost.GetMoney(constants.WalletPocket, false).Pocket;

            GuaranteedPrize = obj.guarantedPrize.GetDecimal();
            LiveTournamentPrizePool = obj.liveTournamentPrizePool.GetDecimal();
            MinPlayers = obj.minPlayers;

            Schedule = ScheduleTransportConverter.GetSchedule(obj.shedule, server);
            RegistrationPeriod = obj.registrationPeriod.GetTimeSpan();
            AnnouncePeriod = obj.announcePeriod.GetTimeSpan();
            AnnounceForFirst = obj.announceForFirstTournament;
            CompletePeriod = obj.completePeriod.GetTimeSpan();
            SeatingPeriod = obj.seatingPeriod.GetTimeSpan();
            RemindParticipants = obj.remindParticipants;
            RemindParticipantsPeriod = obj.remindParticipantsPeriod.GetTimeSpan();

            // Status is optional; when it is absent it stays null, which IsEditable treats as
            // editable.
            if (obj.status != null)
            {
                var statusConverter = new TourneySettingStatusEnumConverter(constants.TourneySettingsStatuses);
                Status = (TourneySettingStatus?) statusConverter.CreateEnum(obj.status);
            }

            // Tickets settings are built from the transport object using the TourneyType resolved
            // above.
            TicketsSettings = obj.Create(TourneyType, constants);

            // ToDictionary keys each caption by language code; two captions with the same language
            // make it throw.
            captions = obj.captions != null
                ? obj.captions.Select(tLocalizedString => new BLLocalizedString(tLocalizedString))
                    .ToDictionary(localizedString => localizedString.LanguageCode)
                : new Dictionary<LanguageCode, BLLocalizedString>();
            // Needs the captions dictionary filled first, since Name is taken from it.
            UpdateName();

            descriptions = obj.descriptions != null
                ? obj.descriptions.Select(tLocalizedString => new BLLocalizedString(tLocalizedString))
                    .ToDictionary(localizedString => localizedString.LanguageCode)
                : new Dictionary<LanguageCode, BLLocalizedString>();

            BuyIn = obj.buyIn.GetDecimal();
            Fee = obj.fee.GetDecimal();
            // A missing or zero bounty becomes null, and that null then lets GetKnockoutType infer
            // None.
            KnockoutBounty = GetKnockoutBounty(obj.knockoutBounty);
            KnockoutType = GetKnockoutType(obj.knockoutType, KnockoutBounty);
            KnockoutPercent = obj.knockoutPercent;
            PayoutTableId = obj.payoutId.GetBaseGUID();
            BuyInToMove = obj.buyinToMove.GetDecimal();

            var prizePoolUsageConverter = new TournamentPrizePoolUsageTypeEnumConverter(constants.TournamentPrizePoolUsages);
            PrizePoolUsage = prizePoolUsageConverter.CreateEnum(obj.prizePoolUsage.GetBaseGUID());

            EnableNow = obj.enableNow;

            AllowCash = obj.allowCash;
            AllowTournamentMoney = obj.allowTournamentMoney;
            AllowTournamentTickets = obj.allowTournamentTickets;
            AllowCompPoints = obj.allowCompPoints;

            AccessRule = obj.accessRule.GetBaseGUID();
            HideIfPlayerDoesntPassRule = obj.hideIfPlayerDoesntPassRule;
            ReconnectionAccessRuleId = obj.reconnectionAccessRule.GetBaseGUID();
            Password = obj.password;
            PasswordType = obj.passwordType.GetBaseGUID();
            Passwords = obj.passwords.PrepareStringArray();

            PauseOnFinalTable = obj.pauseOnFinalTable;
            // The pause description is read only when the pause is on; otherwise it stays null.
            if (PauseOnFinalTable)
            {
                DescriptionForPauseOnFinalTable = obj.descriptionForPauseOnFinalTable;
            }

            // Registering limits exist only for sit-and-go settings; when absent, MinRegistering
            // and MaxRegistering remain 0.
            if (obj.sngSettings != null)
            {
                MinRegistering = obj.sngSettings.minRegistering;
                MaxRegistering = obj.sngSettings.maxRegistering;
            }

            ResultNotificationPlaces = obj.resultNotificationPlaces;
            ResultNotificationTemplateId = obj.resultNotificationTemplateId.GetBaseGUID();
            ResultNotificationType = obj.resultNotificationType.GetBaseGUID();
            // An empty GUID is turned into null, so ConverToTransport skips all three result
            // notification fields for this setting.
            if (ResultNotificationType != null && ResultNotificationType.Equals(BLBaseGUID.EmptyGuid))
            {
                ResultNotificationType = null;
            }

            EntryCount = obj.entryCount;
            EntryType = obj.entryType.GetBaseGUID();

            SeriesId = obj.seriesId.GetBaseGUID();
            NumberInSeries = obj.numberInSeries;

            // Converted to a NodaTime Instant when present; OpenedDate is read-only and is not
            // written back by ConverToTransport.
            OpenedDate = obj.openedDate?.ToInstant();
            LiveTournamentStartDate = obj.liveTournamentStartDate.GetDateTime();
            LiveTournamentStatus = obj.liveTournamentStatus.GetBaseGUID();

            PlayerTimeBank = obj.playerTimeBank.GetTimeSpan();

            RebuyChips = new Chips(obj.rebuyChips).Value;
            RebuyFee = obj.rebuyFee.GetDecimal();
            // The transport keeps the full rebuy cost and the fee; the prize part is the
            // difference, e.g. cost 11 and fee 1 give 10. ConverToTransport adds them back
            // together.
            RebuyPrizeFee = obj.rebuyCost.GetDecimal() - RebuyFee;
            RebuyCount = obj.rebuyCount;

            AddonChips = new Chips(obj.addonChips).Value;
            AddonFee = obj.addonFee.GetDecimal();
            // Same split as for rebuys: addon cost 5.5 with fee 0.5 gives an AddonPrizeFee of 5.
            AddonPrizeFee = obj.addonCost.GetDecimal() - AddonFee;

            DenyRebuysInPrizes = obj.denyRebuysInPrizes;
            RebuyForAllIn = obj.rebuyForAllIn;
            AdditionalTimeBank = obj.additionalTimeBank.GetTimeSpan();

            LateRegistrationCounter = obj.lateRegistrationCounter;
            // When no chip amount is sent, this stays null rather than 0.
            LateRegistrationChipsPerPlayer = (obj.lateRegistrationChipsPerPlayer?.value).GetDecimalNullable();
            LateRegistrationType = obj.lateRegistrationType.GetBaseGUID();
            LateRegistrationProtection = obj.lrProtection;

            // Late registration counts as enabled when any type other than None is stored.
            EnableLateRegistration = LateRegistrationType != null &&
                                     !LateRegistrationType.Equals(constants.LateRegistrationType.None);

            // For sit-and-go without late registration, MaxPlayers is set to 0, because
            // ConverToTransport then sends MinPlayers as the maximum; e.g. a stored maximum of 9
            // with no late registration reads back as 0.
            MaxPlayers = TourneyType == TourneyTypes.SitAndGo
                ? (EnableLateRegistration ? obj.maxPlayers : 0)
                : obj.maxPlayers;

            ShareType = obj.shareType.GetBaseGUID();

            ActionTimeOut = obj.actionTimeOut.GetTimeSpan();
            Seats = obj.seats;
            ChipsPerPlayer = new Chips(obj.chipsPerPlayer).Value;

            LevelLength = obj.levelLength.GetTimeSpan();
            LevelsBeforeBreak = obj.levelsBeforeBreak;
            BreakPeriod = obj.breakPeriod.GetBaseGUID();
            BreakScheduleType = obj.breakScheduleType.GetBaseGUID();
            BreakLength = obj.breakLength.GetTimeSpan();

            ChatAccessibility = obj.chatAccessibility.GetBaseGUID();

            // Password is assigned a second time here, now passed through PrepareString; this
            // later value is the one the object keeps.
            Password = obj.password.PrepareString();
            Anonymous = obj.anonymous;
            RevealNicknamesOnFinalTable = obj.revealNicknamesOnFinalTable;
            RevealNicknamesWhenPlaceIsTaken = obj.revealNicknamesWhenPlaceIsTaken;

            RebuyLevels = obj.rebuyLevels;
            // Turns the GUID array into the three AllowRebuy flags; an unknown type throws.
            SetRebuyTypes(obj.rebuyTypes);
            RebuyTimeOut = obj.rebuyTimeOutMillis.GetTimeSpan();

            TimeLimited = obj.timeLimited;
            TimeLimitedLevels = obj.timeLimitedLevels;
            TimeLimitedFinishedMessage = obj.timeLimitedFinishedMessage;
            OlympicSystem = obj.olympicSystem;
            PlayersFromTable = obj.playersFromTable;
            // A default deal-making object is used when the transport has none, so
            // DealMakingSettings is never null.
            DealMakingSettings = obj.dealMakingSettings != null
                ? new BLDealMakingSettings(obj.dealMakingSettings)
                : new BLDealMakingSettings();

            Shootout = obj.shootout;
            Flipout = obj.flipout;
            AllInOrFold = obj.allInOrFold;

            BlindPosition = obj.blindPosition.GetBaseGUID();

            TeenPattiGameParams = new TeenPattiGameParams(obj.teenPattiGameParams);

            BountyJackpotId = obj.bountyJpId.GetBaseGUID();
            BountyJackpotFee = obj.bountyJpFee.GetDecimal();
        }

        private BLTournamentRegistrationTypes TournamentRegistrationTypes => constants.TournamentRegistrationTypes;

        /// <summary>
        /// Sets only the flags whose GUID is present and leaves the others as they were; a null
        /// array changes nothing, and a repeated GUID just sets the same flag again.
        /// </summary>
        private void SetRebuyTypes(TGuid[] tRebuyTypes)
        {
            ICollection<BLBaseGUID> rebuyTypes = tRebuyTypes.GetBaseGuidList();
            if (rebuyTypes == null)
            {
                return;
            }

            foreach (BLBaseGUID rebuyType in rebuyTypes)
            {
                if (rebuyType.Equals(TournamentRegistrationTypes.Balance))
                {
                    AllowRebuyCash = true;
                }
                else if (rebuyType.Equals(TournamentRegistrationTypes.TournamentMoney))
                {
                    AllowRebuyTournamentMoney = true;
                }
                else if (rebuyType.Equals(TournamentRegistrationTypes.CompPoints))
                {
                    AllowRebuyCompPoints = true;
                }
                else
                {
                    // Any GUID other than the three registration types stops the constructor with
                    // an exception.
                    throw new TorsatraException("Unsupported rebuy type: " + rebuyType);
                }
            }
        }

        /// <summary>
        /// Inverse of SetRebuyTypes, always in the order Balance, TournamentMoney, CompPoints;
        /// returns an empty list when no flag is set.
        /// </summary>
        private ICollection<BLBaseGUID> GetRebuyTypes()
        {
            ICollection<BLBaseGUID> rebuyTypes = new List<BLBaseGUID>();
            if (AllowRebuyCash)
            {
                rebuyTypes.Add(TournamentRegistrationTypes.Balance);
            }
            if (AllowRebuyTournamentMoney)
            {
                rebuyTypes.Add(TournamentRegistrationTypes.TournamentMoney);
            }
            if (AllowRebuyCompPoints)
            {
                rebuyTypes.Add(TournamentRegistrationTypes.CompPoints);
            }
            return rebuyTypes;
        }

        /// <summary>
        /// Returns null for a missing bounty and also for a zero amount, e.g. 0 gives null and 5
        /// gives 5, so a zero bounty is never stored.
        /// </summary>
        private decimal? GetKnockoutBounty(TPocketMoney bounty)
        {
            if (bounty == null)
            {
                return null;
            }

            return bounty.value.GetDecimal() == 0 ? (decimal?) null : bounty.GetDecimal();
        }

        /// <summary>
        /// An explicit type from the transport wins; without one, the type is Single when a bounty
        /// exists and None otherwise.
        /// </summary>
        private BLBaseGUID GetKnockoutType(TGuid type, decimal? bounty)
        {
            if (type != null)
            {
                return type.GetBaseGUID();
            }

            return bounty == null ? constants.KnockoutType.None : constants.KnockoutType.Single;
        }

        /// <summary>
        /// Picks the caption that sorts first under a LocalizedTextComparer built with the
        /// session's default language code. With no captions, Name keeps its previous value.
        /// </summary>
        private void UpdateName()
        {
            if (captions.Values.Count == 0)
            {
                return;
            }

            var localizedTextComparer = new LocalizedTextComparer(sessionData.Options.DefaultLanguageCode);
            Name = captions.Values.OrderBy(caption => caption, localizedTextComparer).First().Text;
        }


        public TournamentType TournamentType { get; private set; }

        public string Name { get; set; }

        private ICollection<string> tags;

        /// <summary>
        /// The setter replaces null with an empty list, so Tags is never null after construction.
        /// </summary>
        public ICollection<string> Tags
        {
            get { return tags; }
            set { tags = value ?? new List<string>(); }
        }

        public string GameName { get; set; }
        public BLBaseGUID WalletId { get; set; }
        /// <summary>
        /// Nullable; when null, ConverToTransport writes a null pocket and builds money without a
        /// pocket.
        /// </summary>
        public PocketType? PocketType { get; set; }

        public TimeSpan LevelLength { get; set; }
        public int LevelsBeforeBreak { get; set; }
        public TimeSpan BreakLength { get; set; }
        public BLBaseGUID BreakPeriod { get; set; }
        public BLBaseGUID BreakScheduleType { get; set; }
        public int Seats { get; set; }

        public decimal BuyIn { get; set; }
        public decimal Fee { get; set; }
        public decimal? KnockoutBounty { get; set; }
        /// <summary>
        /// Changed only through SetKnockoutPercent and DisableKnockout.
        /// </summary>
        public BLBaseGUID KnockoutType { get; private set; }
        public decimal ChipsPerPlayer { get; set; }
        public int KnockoutPercent { get; private set; }
        /// <summary>
        /// Null for a new setting; IsEditable depends on it.
        /// </summary>
        public TourneySettingStatus? Status { get; private set; }

        public TicketsSettings TicketsSettings { get; set; }

        public bool EnableNow { get; set; }
        public BLBaseGUID BlindStructureId { get; set; }

        /// <summary>
        /// Changed only through SetPayoutTable; Verify reports an error while it is null.
        /// </summary>
        public BLBaseGUID PayoutTableId { get; private set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until SetPayoutTable is called; checks
        /// that depend on it are skipped while it is null.
        /// </summary>
        public BLBaseGUID PayoutTableType { get; private set; }

        public TimeSpan ActionTimeOut { get; set; }
        public TourneyTypes TourneyType { get; private set; }
        public BLBaseGUID ChatAccessibility { get; set; }

        public decimal BuyInToMove { get; set; }
        /// <summary>
        /// SetPayoutTable can switch this between Self and TargetTournament when the payout type
        /// moves into or out of TicketsForSurviving.
        /// </summary>
        public TournamentPrizePoolUsageType PrizePoolUsage { get; set; }

        public BLBaseGUID ShareType { get; set; }

        public bool AllowCash { get; set; }
        public bool AllowTournamentMoney { get; set; }
        public bool AllowTournamentTickets { get; set; }
        public bool AllowCompPoints { get; set; }

        public decimal RebuyChips { get; set; }
        public decimal RebuyPrizeFee { get; set; }
        public decimal RebuyFee { get; set; }
        public int RebuyCount { get; set; }

        public decimal AddonChips { get; set; }
        public decimal AddonPrizeFee { get; set; }
        public decimal AddonFee { get; set; }

        public int RebuyLevels { get; set; }
        public bool AllowRebuyCash { get; set; }
        public bool AllowRebuyTournamentMoney { get; set; }
        public bool AllowRebuyCompPoints { get; set; }
        public bool DenyRebuysInPrizes { get; set; }
        public bool RebuyForAllIn { get; set; }

        public string[] Passwords { get; set; }
        public string Password { get; set; }
        public BLBaseGUID PasswordType { get; set; }

        public bool TimeLimited { get; set; }
        public int TimeLimitedLevels { get; set; }
        public string TimeLimitedFinishedMessage { get; set; }

        public BLBaseGUID AccessRule { get; set; }
        public bool HideIfPlayerDoesntPassRule { get; set; }
        public BLBaseGUID ReconnectionAccessRuleId { get; set; }

        public TimeSpan PlayerTimeBank { get; set; }
        public TimeSpan AdditionalTimeBank { get; set; }

        /// <summary>
        /// The late registration fields with private setters change only through
        /// SetLateRegistration and DisableLateRegistration, which keep them consistent with
        /// EnableLateRegistration.
        /// </summary>
        public int LateRegistrationCounter { get; private set; }
        public decimal? LateRegistrationChipsPerPlayer { get; set; }
        public BLBaseGUID LateRegistrationType { get; private set; }
        public bool LateRegistrationProtection { get; set; }

        public bool EnableLateRegistration { get; private set; }

        public int MinPlayers { get; set; }
        public decimal GuaranteedPrize { get; set; }
        public decimal LiveTournamentPrizePool { get; set; }
        /// <summary>
        /// For multi-entry and re-entry settings this holds the maximum number of entries, and
        /// VerifyMaxEntries checks it with entry wording.
        /// </summary>
        public int MaxPlayers { get; set; }

        public TimeSpan RegistrationPeriod { get; set; }
        public TimeSpan AnnouncePeriod { get; set; }
        public bool AnnounceForFirst { get; set; }
        public TimeSpan CompletePeriod { get; set; }
        public TimeSpan SeatingPeriod { get; set; }
        public BLBaseSchedule Schedule { get; set; }

        public string DescriptionForPauseOnFinalTable { get; set; }
        public bool PauseOnFinalTable { get; set; }

        public int MinRegistering { get; set; }
        public int MaxRegistering { get; set; }

        public int ResultNotificationPlaces { get; set; }
        public BLBaseGUID ResultNotificationTemplateId { get; set; }
        public BLBaseGUID ResultNotificationType { get; set; }

        public bool RemindParticipants { get; set; }
        public TimeSpan RemindParticipantsPeriod { get; set; }

        public bool Anonymous { get; set; }

        public bool RevealNicknamesOnFinalTable { get; set; }
        public bool RevealNicknamesWhenPlaceIsTaken { get; set; }

        public bool OlympicSystem { get; set; }

        public bool Shootout { get; set; }

        public bool Flipout { get; set; }

        public bool AllInOrFold { get; set; }

        public int PlayersFromTable { get; set; }
        /// <summary>
        /// Set only by the transport constructor; a non-null series id makes IsEditable return
        /// false.
        /// </summary>
        public BLBaseGUID SeriesId { get; }
        /// <summary>
        /// Written back to the transport on every conversion, including the -1 default.
        /// </summary>
        public int NumberInSeries { get; set; }

        /// <summary>
        /// The reference cannot be replaced, but SetPayoutTable changes its Enabled flag.
        /// </summary>
        public BLDealMakingSettings DealMakingSettings { get; }

        /// <summary>
        /// Changed only through SetEntry and SetSingleEntry.
        /// </summary>
        public int EntryCount { get; private set; }
        public BLBaseGUID EntryType { get; private set; }

        public Instant? OpenedDate { get; }

        /// <summary>
        /// Read from the transport only; ConverToTransport does not write it back.
        /// </summary>
        public DateTime LiveTournamentStartDate { get; }

        public BLBaseGUID LiveTournamentStatus { get; }

        public BLBaseGUID BlindPosition { get; set; }

        public TeenPattiGameParams TeenPattiGameParams { get; set; }

        /// <summary>
        /// Both arguments are required and a null throws. The prize pool usage is adjusted first,
        /// then both ids are stored, and deal making is switched off for the ticket-based and
        /// chip-proportional payout types.
        /// </summary>
        public void SetPayoutTable(BLBaseGUID payoutTableType, BLBaseGUID payoutTableId)
        {
            if (payoutTableType == null)
            {
                throw new ArgumentNullException(nameof(payoutTableType));
            }
            if (payoutTableId == null)
            {
                throw new ArgumentNullException(nameof(payoutTableId));
            }

            var payoutStructureTypes = constants.PayoutStructureTypes;

            // Must run before PayoutTableType is overwritten, because it compares the old type
            // with the new one.
            ChangePrizePoolUsage(PayoutTableType, payoutTableType);

            PayoutTableId = payoutTableId;
            PayoutTableType = payoutTableType;

            if (PayoutTableType.Equals(payoutStructureTypes.TicketsByPrizePool) ||
                PayoutTableType.Equals(payoutStructureTypes.TicketsForSurviving) ||
                PayoutTableType.Equals(payoutStructureTypes.CashProportionalToChips))
            {
                // Only switches deal making off; choosing another payout type later does not
                // switch it back on.
                DealMakingSettings.Enabled = false;
            }
        }


        /// <summary>
        /// Does nothing on the first assignment, when the old type is null. Otherwise, moving into
        /// TicketsForSurviving sets TargetTournament and moving out of it sets Self; changes
        /// between two other types leave PrizePoolUsage alone.
        /// </summary>
        private void ChangePrizePoolUsage(BLBaseGUID oldPayoutTableType, BLBaseGUID newPayoutTableType)
        {
            if (oldPayoutTableType == null)
            {
                return;
            }

            BLBaseGUID ticketsForSurviving = constants.PayoutStructureTypes.TicketsForSurviving;
            bool oldIsTicketsForSurviving = oldPayoutTableType.Equals(ticketsForSurviving);
            bool newIsTicketsForSurviving = newPayoutTableType.Equals(ticketsForSurviving);

            if (!oldIsTicketsForSurviving && newIsTicketsForSurviving)
            {
                PrizePoolUsage = TournamentPrizePoolUsageType.TargetTournament;
            }

            if (oldIsTicketsForSurviving && !newIsTicketsForSurviving)
            {
                PrizePoolUsage = TournamentPrizePoolUsageType.Self;
            }
        }

        /// <summary>
        /// Stores both values with no checks and leaves KnockoutBounty untouched; Verify later
        /// rejects Multiple without rebuys or with shootout.
        /// </summary>
        public void SetKnockoutPercent(BLBaseGUID knockoutType, int knockoutPercent)
        {
            KnockoutType = knockoutType;
            KnockoutPercent = knockoutPercent;
        }

        /// <summary>
        /// Clears all three knockout fields together so TotalCost and ConverToTransport no longer
        /// include a bounty.
        /// </summary>
        public void DisableKnockout()
        {
            KnockoutBounty = null;
            KnockoutType = constants.KnockoutType.None;
            KnockoutPercent = 0;
        }

        /// <summary>
        /// Sum of all per-entry charges, a missing bounty counting as 0; e.g. buy-in 10, fee 1,
        /// bounty 5 and jackpot fee 0.5 give 16.5.
        /// </summary>
        public decimal TotalCost => BuyIn + Fee + (KnockoutBounty ?? 0) + BountyJackpotFee;

        /// <summary>
        /// Refreshes Name after every change. Removing the last caption leaves Name as it was,
        /// because UpdateName returns early on an empty dictionary.
        /// </summary>
        public void SetCaption(LanguageCode languageCode, string text)
        {
            SetText(captions, languageCode, text);
            UpdateName();
        }

        public void SetDescription(LanguageCode languageCode, string text)
        {
            SetText(descriptions, languageCode, text);
        }

        /// <summary>
        /// Blank or whitespace text removes the language entry, and removing an absent language
        /// does nothing. Other text updates the existing localized string in place or adds a new
        /// one.
        /// </summary>
        private static void SetText(IDictionary<LanguageCode, BLLocalizedString> dictionary, LanguageCode languageCode,
            string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                if (dictionary.ContainsKey(languageCode))
                {
                    dictionary.Remove(languageCode);
                }
            }
            else
            {
                BLLocalizedString localizedString;
                if (dictionary.ContainsKey(languageCode))
                {
                    localizedString = dictionary[languageCode];
                }
                else
                {
                    localizedString = new BLLocalizedString(languageCode);
                    dictionary.Add(languageCode, localizedString);
                }

                localizedString.Text = text;
            }
        }

        public ICollection<BLLocalizedString> Captions => captions.Values;
        public ICollection<BLLocalizedString> Descriptions => descriptions.Values;

        /// <summary>
        /// Addons count as enabled when any addon amount is non-zero.
        /// </summary>
        public bool EnableAddons =>
            AddonPrizeFee != decimal.Zero || AddonFee != decimal.Zero || AddonChips != decimal.Zero;

        /// <summary>
        /// Rebuys count as enabled when any rebuy field is set or addons are enabled, so enabling
        /// addons alone also runs the rebuy checks in Verify.
        /// </summary>
        public bool EnableRebuys => RebuyChips != decimal.Zero
                                    || RebuyPrizeFee != decimal.Zero
                                    || RebuyFee != decimal.Zero
                                    || RebuyLevels != 0
                                    || RebuyForAllIn
                                    || DenyRebuysInPrizes
                                    || RebuyCount != 0
                                    || AllowRebuyCash
                                    || AllowRebuyTournamentMoney
                                    || AllowRebuyCompPoints
                                    || EnableAddons;

        private TimeSpan rebuyTimeOut;

        public TimeSpan RebuyTimeOut
        {
            get { return rebuyTimeOut; }
            set { rebuyTimeOut = value; }
        }

        public BLBaseGUID BountyJackpotId { get; set; }
        public decimal BountyJackpotFee { get; set; }

        /// <summary>
        /// Marks late registration enabled and keeps the counter only for the Level type; for any
        /// other type the counter is stored as 0, e.g. FirstBreak with 5 stores 0.
        /// </summary>
        public void SetLateRegistration(BLBaseGUID lateRegistrationType, int lateRegistrationCounter)
        {
            EnableLateRegistration = true;
            LateRegistrationType = lateRegistrationType;
            LateRegistrationCounter = lateRegistrationType.Equals(constants.LateRegistrationType.Level)
                ? lateRegistrationCounter
                : 0;
        }

        /// <summary>
        /// Resets every late registration field so ConverToTransport sends the None type.
        /// </summary>
        public void DisableLateRegistration()
        {
            EnableLateRegistration = false;
            LateRegistrationCounter = 0;
            LateRegistrationChipsPerPlayer = null;
            LateRegistrationType = constants.LateRegistrationType.None;
        }

        /// <summary>
        /// Only MultiEntry and ReEntry are accepted here. Single entry is set through
        /// SetSingleEntry, and any other type throws TorsatraException.
        /// </summary>
        public void SetEntry(BLBaseGUID entryType, int entryCount)
        {
            EntryType = entryType;
            BLTournamentEntryType types = constants.TournamentEntryType;
            if (entryType.Equals(types.MultiEntry) || entryType.Equals(types.ReEntry))
            {
                EntryCount = entryCount;
            }
            else
            {
                throw new TorsatraException("Unsupported entry type: " + entryType);
            }
        }

        /// <summary>
        /// The only place that sets EntryCount to 1 for single entry.
        /// </summary>
        public void SetSingleEntry()
        {
            EntryType = constants.TournamentEntryType.SingleEntry;
            EntryCount = 1;
        }

        /// <summary>
        /// Runs every check and returns all messages instead of stopping at the first; an empty
        /// list means no problem was found. The game named by GameName must exist and be a
        /// BLBaseClubGame, or the lookup or the cast throws.
        /// </summary>
        public virtual ICollection<string> Verify()
        {
            var errors = new List<string>();

            BLTournamentBreakType breakTypes = constants.TournamentBreakType;
            BLLateRegistrationType lateRegistrationTypes = constants.LateRegistrationType;
            BLTournamentEntryType entries = constants.TournamentEntryType;

            if (PayoutTableId == null)
            {
                errors.Add(Resources.PAYOUT_TABLE_CANT_BE_EMPTY);
            }

            var gameParams = (BLBaseClubGame) sessionData.GamesConfig.GamesDictionary[GameName];
            int minSeats = gameParams.MinSeats;
            int maxSeats = gameParams.MaxSeats;
            // Both seat limits are inclusive; e.g. with limits 2 and 9, 9 seats pass and 10 fail.
            if (Seats < minSeats || Seats > maxSeats)
            {
                errors.Add(string.Format(Resources.SEATS_COUNT_CONSTRAINTS_FOR_GAME, minSeats, maxSeats,
                    gameParams.Caption));
            }

            if (ChipsPerPlayer <= decimal.Zero)
            {
                errors.Add(Resources.CHIPS_PER_PLAYER_CANT_BE_NULL);
            }

            // Prize, blind, level, break and timeout checks apply only to sit-and-go and regular
            // settings.
            if (TourneyType == TourneyTypes.SitAndGo || TourneyType == TourneyTypes.Regular)
            {
                if (GuaranteedPrize == decimal.Zero && BuyIn == decimal.Zero)
                {
                    errors.Add(Resources.GUARANTEED_PRIZE_BUYIN);
                }
                if (KnockoutBounty.HasValue)
                {
                    if (KnockoutBounty.Value == decimal.Zero)
                    {
                        errors.Add(Resources.KNOCKOUT_BOUNTY_MUST_BE_POSITIVE);
                    }
                }
                if (BlindStructureId == null)
                {
                    errors.Add(Resources.BLIND_STRUCTURE_CANT_BE_EMPTY);
                }
                // Accepts lengths from 1 second up to, but not including, 10000 minutes.
                if (LevelLength < TimeSpan.FromSeconds(1) || LevelLength >= TimeSpan.FromMinutes(10000))
                {
                    errors.Add(Resources.LEVEL_LENGTH_CANT_BE_NULL);
                }
                // Breaks by level or by time need a break length, and breaks by level also need at
                // least one level before a break.
                if (BreakScheduleType.Equals(breakTypes.ByLevel) || BreakScheduleType.Equals(breakTypes.ByTime))
                {
                    if (BreakLength == TimeSpan.Zero)
                    {
                        errors.Add(Resources.BREAK_LENGTH_CANT_BE_NULL);
                    }
                    if (BreakScheduleType.Equals(breakTypes.ByLevel) && LevelsBeforeBreak <= 0)
                    {
                        errors.Add(Resources.LEVELS_BEFORE_BREAK_CANT_BE_NULL);
                    }
                }
                else if (BreakScheduleType.Equals(breakTypes.None))
                {
                    // Late registration until the first break cannot work when there are no
                    // breaks.
                    if (LateRegistrationType != null && LateRegistrationType.Equals(lateRegistrationTypes.FirstBreak))
                    {
                        errors.Add(
                            Resources.NO_BREAKS_AND_REBUYS_FIRST_BREAK_CANNOT_BE_USED_TOGETHER);
                    }
                }
                // An action timeout is required only for poker tournaments.
                if (ActionTimeOut == TimeSpan.Zero && TournamentType == TournamentType.Poker)
                {
                    errors.Add(Resources.ACTION_TIMEOUT_CANT_BE_NULL);
                }
            }

            if (EnableRebuys)
            {
                // A rebuy must cost something; either the prize part or the fee being positive is
                // enough.
                if (RebuyPrizeFee <= decimal.Zero && RebuyFee <= decimal.Zero)
                {
                    errors.Add(Resources.REBUY_MUST_BE_POSITIVE);
                }
                if (RebuyChips <= decimal.Zero)
                {
                    errors.Add(Resources.REBUY_AMOUNT_MUST_BE_POSITIVE);
                }
                // RebuyLevels of 0 is rejected when breaks are by time or absent; with breaks by
                // level it passes.
                if (RebuyLevels == 0)
                {
                    if (BreakScheduleType.Equals(breakTypes.ByTime))
                    {
                        errors.Add(Resources.REBUYS_ALLOWED_BEFORE_FIRST_BREAK_ERROR);
                    }
                    else if (BreakScheduleType.Equals(breakTypes.None))
                    {
                        errors.Add(Resources
                            .NO_BREAKS_AND_REBUYS_ALLOWED_BEFORE_1ST_BREAK_CANNOT_BE_USED_TOGETHER);
                    }
                }

                if (!AllowRebuyCash && !AllowRebuyCompPoints && !AllowRebuyTournamentMoney)
                {
                    errors.Add(Resources.ONE_OR_MORE_REBUY_TYPE_MUST_BE_CHECKED);
                }

                // Checked inside the rebuy block, which EnableAddons always reaches because
                // EnableRebuys includes it.
                if (EnableAddons)
                {
                    if (AddonPrizeFee <= decimal.Zero && AddonFee <= decimal.Zero)
                    {
                        errors.Add(Resources.ADDON_MUST_BE_POSITIVE);
                    }
                    if (AddonChips <= decimal.Zero)
                    {
                        errors.Add(Resources.ADDON_AMOUNT_MUST_BE_POSITIVE);
                    }
                }
            }

            BLKnockoutType knockoutTypes = constants.KnockoutType;
            bool isMultiple = KnockoutType.Equals(knockoutTypes.Multiple);
            // Multiple knockout is allowed only when rebuys are enabled.
            if (!EnableRebuys && isMultiple)
            {
                errors.Add(Resources.MULTIPLE_KNOCKOUT_ONLY_FOR_REBUY);
            }

            // Chooses between entry-worded and player-worded messages in the checks below.
            bool isMultiOrReEntry = EntryType.Equals(entries.MultiEntry) || EntryType.Equals(entries.ReEntry);

            // Sit-and-go needs at least two players and a seating period. With late registration
            // the maximum is checked; without it Seats may not exceed MinPlayers, e.g. 6 seats
            // with MinPlayers 4 is rejected.
            if (TourneyType == TourneyTypes.SitAndGo)
            {
                if (MinPlayers < 2)
                {
                    errors.Add(isMultiOrReEntry
                        ? Resources.ENTRIES_CANT_BE_NULL
                        : Resources.PLAYERS_CANT_BE_NULL);
                }
                if (SeatingPeriod == TimeSpan.Zero)
                {
                    errors.Add(Resources.SEATING_PERIOD_VALUE_CANNOT_BE_NULL);
                }
                if (EnableLateRegistration)
                {
                    if (isMultiOrReEntry)
                    {
                        VerifyMaxEntries(errors);
                    }
                    else
                    {
                        VerifyMaxPlayers(errors);
                    }
                }
                else
                {
                    if (Seats > MinPlayers)
                    {
                        errors.Add(isMultiOrReEntry
                            ? Resources.ENTRIES_CAN_BE_LESS_THAN_SEATS
                            : Resources.PLAYERS_CAN_BE_LESS_THAN_SEATS);
                    }
                }
            }
            else
            {
                // The minimum of two applies only to regular settings here; other non-sit-and-go
                // types skip it but still have their maximum and schedule checked.
                if (TourneyType == TourneyTypes.Regular && MinPlayers < 2)
                {
                    errors.Add(isMultiOrReEntry
                        ? Resources.MIN_ENTRIES_CANT_BE_NULL
                        : Resources.MIN_PLAYERS_CANT_BE_NULL);
                }
                if (isMultiOrReEntry)
                {
                    VerifyMaxEntries(errors);
                }
                else
                {
                    VerifyMaxPlayers(errors);
                }

                // The schedule adds its own messages to the same list.
                errors.AddRange(Schedule.Verify());
            }

            // A time-limited tournament needs a positive number of levels.
            if (TimeLimited && TimeLimitedLevels <= 0)
            {
                errors.Add(Resources.TOURNAMENT_DURATION_CANNOT_BE_NULL);
            }
            // Multi-entry and shootout rules apply only to sit-and-go and regular settings.
            if (TourneyType == TourneyTypes.SitAndGo || TourneyType == TourneyTypes.Regular)
            {
                if (isMultiOrReEntry)
                {
                    VerifyMultiEntry(errors);
                }

                if (Shootout)
                {
                    if (TimeLimited)
                    {
                        errors.Add(Resources.SHOOTOUT_TOURNAMENT_CANT_BE_TIME_LIMITED);
                    }
                    if (EnableRebuys)
                    {
                        errors.Add(Resources.SHOOTOUT_TOURNAMENT_CANT_BE_REBUY);
                    }
                    if (EnableLateRegistration)
                    {
                        errors.Add(
                            Resources.LATE_REGISTRATION_IS_NOT_AVAILABLE_FOR_SHOOTOUT_TOURNAMENT);
                    }
                    if (isMultiple)
                    {
                        errors.Add(
                            Resources.MULTIPLE_KNOCKOUT_IS_NOT_AVAILABLE_FOR_SHOOTOUT_TOURNAMENT);
                    }
                }
            }

            // Both deal-making timeouts must be at least 10 when deal making is on.
            if (DealMakingSettings.Enabled)
            {
                if (DealMakingSettings.MakeDealTimeoutMinutes < 10)
                {
                    errors.Add(Resources.MAKE_DEAL_TIMEOUT_CANT_BE_LESS_THAN);
                }
                if (DealMakingSettings.ProposedDealTimeoutSeconds < 10)
                {
                    errors.Add(Resources.PROPOSED_DEAL_TIMEOUT_CANT_BE_LESS_THAN);
                }
            }

            return errors;
        }

        /// <summary>
        /// Re-entry needs late registration, and not of the FirstElimination type. Multi-entry
        /// needs MinPlayers of at least Seats times EntryCount, e.g. 9 seats and 3 entries need 27,
        /// and it cannot use the ticket payout types.
        /// </summary>
        protected virtual void VerifyMultiEntry(List<string> errors)
        {
            BLLateRegistrationType lateRegistrationTypes = constants.LateRegistrationType;
            BLTournamentEntryType entries = constants.TournamentEntryType;
            BLPayoutStructureTypes payoutStructureTypes = constants.PayoutStructureTypes;

            if (Shootout)
            {
                errors.Add(Resources.MULTY_ENTRY_RE_ENTRY_TOURNAMENT_SHOOTOUT_ERROR);
            }

            if (EntryType.Equals(entries.ReEntry))
            {
                if (EnableLateRegistration)
                {
                    if (LateRegistrationType.Equals(lateRegistrationTypes.FirstElimination))
                    {
                        errors.Add(Resources
                            .RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_FIRST_ELIMINATION_ERROR);
                    }
                }
                else
                {
                    errors.Add(Resources
                        .RE_ENTRY_TOURNAMENT_LATE_REGISTRATION_ERROR);
                }
            }
            else if (EntryType.Equals(entries.MultiEntry))
            {
                int count = Seats * EntryCount;
                if (MinPlayers < count)
                {
                    // Only regular and sit-and-go have a message here; other tourney types add
                    // nothing.
                    switch (TourneyType)
                    {
                        case TourneyTypes.Regular:
                            errors.Add(String.Format(Resources.MULTY_ENTRY_TOURNAMENT_PLAYERS_ERROR,
                                count));
                            break;
                        case TourneyTypes.SitAndGo:
                            errors.Add(String.Format(Resources.MULTY_ENTRY_STT_N_GO_PLAYERS_ERROR,
                                count));
                            break;
                    }
                }


                // Skipped while PayoutTableType is null, which is the case until SetPayoutTable is
                // called.
                if (PayoutTableType != null)
                {
                    if (PayoutTableType.Equals(payoutStructureTypes.TicketsByPrizePool) ||
                        PayoutTableType.Equals(payoutStructureTypes.TicketsForSurviving))
                    {
                        errors.Add(Resources.MULTY_ENTRY_TOURNAMENT_PAYOUT_TABLE_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// The three checks are independent, so one value can produce several messages; e.g.
        /// MaxPlayers 0 with 6 seats and a minimum of 2 adds all three.
        /// </summary>
        private void VerifyMaxPlayers(ICollection<string> list)
        {
            if (MaxPlayers <= 0)
            {
                list.Add(Resources.MAX_PLAYERS_CANT_BE_NULL);
            }
            if (Seats > MaxPlayers)
            {
                list.Add(Resources.MAX_PLAYERS_CAN_BE_LESS_THAN_SEATS);
            }
            if (MaxPlayers < MinPlayers)
            {
                list.Add(Resources.MAX_PLAYERS_CANT_BE_LESS_MIN_PLAYERS);
            }
        }

        /// <summary>
        /// Same three checks as VerifyMaxPlayers, worded for entries, with MaxPlayers holding the
        /// entry limit.
        /// </summary>
        private void VerifyMaxEntries(ICollection<string> list)
        {
            if (MaxPlayers <= 0)
            {
                list.Add(Resources.MAX_ENTRIES_CANT_BE_NULL);
            }
            if (Seats > MaxPlayers)
            {
                list.Add(Resources.MAX_ENTRIES_CAN_BE_LESS_THAN_SEATS);
            }
            if (MaxPlayers < MinPlayers)
            {
                list.Add(Resources.MAX_ENTRIES_CANT_BE_LESS_THAN_ENTRIES);
            }
        }

        /// <summary>
        /// Wraps an amount in the setting's wallet and pocket so every money field goes out in the
        /// same currency context.
        /// </summary>
        private TPocketMoney GetPocketMoney(decimal amount, BLBaseGUID walletId, PocketType? pocket)
        {
            return new Money(amount, walletId, pocket, false).PreparePocketMoney(constants.WalletPocket);
        }

        /// <summary>
        /// Fills the subclass-supplied transport object. Some fields are written only under
        /// conditions (sit-and-go, live, anonymous, notification type), and the others keep
        /// whatever the new transport object starts with.
        /// </summary>
        protected override TAbstractTournamentSettings ConverToTransport()
        {
            TAbstractTournamentSettings transport = CreateTournamentSetting();

            transport.accessRule = AccessRule.PrepareGuid();
            transport.hideIfPlayerDoesntPassRule = HideIfPlayerDoesntPassRule;
            transport.reconnectionAccessRule = ReconnectionAccessRuleId.PrepareGuid();
            transport.password = Password.PrepareString();
            transport.passwordType = PasswordType.PrepareGuid();
            transport.passwords = Passwords.PrepareStringArray();
            transport.captions = Captions.Select(localizedString => localizedString.CreateTransport()).ToArray();
            transport.tags = Tags?.ToArray();
            transport.buyIn = GetPocketMoney(BuyIn, WalletId, PocketType);
            transport.fee = GetPocketMoney(Fee, WalletId, PocketType);
            // A missing bounty is still sent as a money value for the same wallet and pocket,
            // built with no amount.
            transport.knockoutBounty = KnockoutBounty != null
                ? GetPocketMoney((decimal) KnockoutBounty, WalletId, PocketType)
                : new Money(WalletId, PocketType).PreparePocketMoney(constants.WalletPocket);
            transport.knockoutType = KnockoutType.PrepareGuid();
            // The total is computed from its parts rather than stored, so it always matches BuyIn,
            // Fee, bounty and jackpot fee.
            transport.totalCost = GetPocketMoney(TotalCost, WalletId, PocketType);

            transport.knockoutPercent = KnockoutPercent;

            // The tickets settings write their own fields onto the same transport object.
            TicketsSettings.UpdateTransport(transport, constants);

            transport.descriptions = Descriptions.Select(localizedString => localizedString.CreateTransport()).ToArray();
            transport.guarantedPrize = GetPocketMoney(GuaranteedPrize, WalletId, PocketType);
            transport.liveTournamentPrizePool = GetPocketMoney(LiveTournamentPrizePool, WalletId, PocketType);
            transport.enableNow = EnableNow;
            transport.tourneyType = new TourneyTypeEnumConverter(constants.TourneyTypes).CreateId(TourneyType).PrepareGuid();
            transport.gameName = GameName;
            transport.pocket = PocketType != null
                ? new PocketTypesEnumConverter(constants.WalletPocket).CreateId((PocketType) PocketType).PrepareGuid()
                : null;

            if (Status != null)
            {
                var statusConverter = new TourneySettingStatusEnumConverter(constants.TourneySettingsStatuses);
                transport.status = statusConverter.CreateId((TourneySettingStatus) Status).PrepareGuid();
            }

            // For sit-and-go without late registration the maximum sent equals MinPlayers, e.g. a
            // minimum of 6 sends a maximum of 6; schedule, registration and announce periods go
            // out only for other types.
            if (TourneyType == TourneyTypes.SitAndGo)
            {
                transport.minPlayers = MinPlayers;
                transport.maxPlayers = EnableLateRegistration ? MaxPlayers : MinPlayers;
            }
            else
            {
                transport.maxPlayers = MaxPlayers;
                transport.registrationPeriod = RegistrationPeriod.PrepareMilliseconds();
                transport.announcePeriod = AnnouncePeriod.PrepareMilliseconds();
                transport.announceForFirstTournament = AnnounceForFirst;
                transport.shedule = Schedule.CreateTransport();
            }
            transport.seatingPeriod = SeatingPeriod.PrepareMilliseconds();
            transport.completePeriod = CompletePeriod.PrepareMilliseconds();

            transport.payoutId = PayoutTableId.PrepareGuid();
            transport.buyinToMove = GetPocketMoney(BuyInToMove, WalletId, PocketType);

            var prizePoolUsageConverter = new TournamentPrizePoolUsageTypeEnumConverter(constants.TournamentPrizePoolUsages);
            transport.prizePoolUsage = prizePoolUsageConverter.CreateId(PrizePoolUsage).PrepareGuid();

            transport.allowCash = AllowCash;
            transport.allowTournamentMoney = AllowTournamentMoney;
            transport.allowTournamentTickets = AllowTournamentTickets;
            transport.allowCompPoints = AllowCompPoints;

            transport.pauseOnFinalTable = PauseOnFinalTable;
            if (PauseOnFinalTable)
            {
                transport.descriptionForPauseOnFinalTable = DescriptionForPauseOnFinalTable.PrepareString();
            }

            // Registering limits are sent only for sit-and-go, matching the constructor, which
            // reads them only when present.
            if (TourneyType == TourneyTypes.SitAndGo)
            {
                transport.sngSettings = new TSngSettings
                {
                    minRegistering = MinRegistering,
                    maxRegistering = MaxRegistering
                };
            }
            // The notification fields are sent only when a type is set; the constructor turns an
            // empty type GUID into null for this reason.
            if (ResultNotificationType != null)
            {
                transport.resultNotificationType = ResultNotificationType.PrepareGuid();
                transport.resultNotificationPlaces = ResultNotificationPlaces;
                transport.resultNotificationTemplateId = ResultNotificationTemplateId.PrepareGuid();
            }

            transport.remindParticipants = RemindParticipants;
            if (RemindParticipants)
            {
                transport.remindParticipantsPeriod = RemindParticipantsPeriod.PrepareMilliseconds();
            }

            transport.entryType = EntryType.PrepareGuid();
            transport.entryCount = EntryCount;
            transport.numberInSeries = NumberInSeries;

            transport.chatAccessibility = ChatAccessibility.PrepareGuid();

            transport.rebuyChips = new Chips(RebuyChips).CreateTransport();
            // Recombines the two parts split in the constructor, e.g. prize fee 10 plus fee 1
            // sends a cost of 11.
            transport.rebuyCost = GetPocketMoney(RebuyPrizeFee + RebuyFee, WalletId, PocketType);
            transport.rebuyFee = GetPocketMoney(RebuyFee, WalletId, PocketType);
            transport.rebuyCount = RebuyCount;

            transport.addonChips = new Chips(AddonChips).CreateTransport();
            transport.addonCost = GetPocketMoney(AddonPrizeFee + AddonFee, WalletId, PocketType);
            transport.addonFee = GetPocketMoney(AddonFee, WalletId, PocketType);

            transport.rebuyTypes = GetRebuyTypes().PrepareGUIDArray();
            transport.denyRebuysInPrizes = DenyRebuysInPrizes;
            transport.rebuyForAllIn = RebuyForAllIn;

            transport.levelLength = LevelLength.PrepareMilliseconds();
            transport.breakLength = BreakLength.PrepareMilliseconds();
            transport.breakScheduleType = BreakScheduleType.PrepareGuid();
            transport.levelsBeforeBreak = LevelsBeforeBreak;
            transport.breakPeriod = BreakPeriod.PrepareGuid();
            transport.seats = Seats;
            transport.chipsPerPlayer = new Chips(ChipsPerPlayer).CreateTransport();

            transport.lrProtection = LateRegistrationProtection;
            transport.lateRegistrationChipsPerPlayer = LateRegistrationChipsPerPlayer != null
                ? new Chips((decimal) LateRegistrationChipsPerPlayer).CreateTransport()
                : null;
            transport.shareType = ShareType.PrepareGuid();
            transport.rebuyLevels = RebuyLevels;
            transport.rebuyTimeOutMillis = RebuyTimeOut.PrepareMilliseconds();
            transport.timeLimited = TimeLimited;
            transport.timeLimitedLevels = TimeLimitedLevels;
            transport.timeLimitedFinishedMessage = TimeLimitedFinishedMessage;
            transport.dealMakingSettings = DealMakingSettings.CreateTransport();

            // Live settings always send the None late registration type and skip the minimum
            // players, timeouts, time banks and olympic fields below.
            if (TourneyType == TourneyTypes.Live)
            {
                transport.lateRegistrationType = constants.LateRegistrationType.None.PrepareGuid();
            }
            else
            {
                if (EnableLateRegistration)
                {
                    transport.lateRegistrationCounter = LateRegistrationCounter;
                    transport.lateRegistrationType = LateRegistrationType.PrepareGuid();
                }
                else
                {
                    transport.lateRegistrationType = constants.LateRegistrationType.None.PrepareGuid();
                }

                transport.minPlayers = MinPlayers;
                transport.actionTimeOut = ActionTimeOut.PrepareMilliseconds();
                transport.playerTimeBank = PlayerTimeBank.PrepareMilliseconds();
                transport.additionalTimeBank = AdditionalTimeBank.PrepareMilliseconds();
                transport.olympicSystem = OlympicSystem;
                transport.playersFromTable = PlayersFromTable;
            }

            transport.anonymous = Anonymous;

            // The reveal flags are sent only for anonymous settings.
            if (Anonymous)
            {
                transport.revealNicknamesOnFinalTable = RevealNicknamesOnFinalTable;
                transport.revealNicknamesWhenPlaceIsTaken = RevealNicknamesWhenPlaceIsTaken;
            }

            transport.shootout = Shootout;
            transport.flipout = Flipout;

            transport.allInOrFold = AllInOrFold;
            transport.blindPosition = BlindPosition.PrepareGuid();

            transport.teenPattiGameParams = TeenPattiGameParams.CreateTransport();

            transport.bountyJpId = BountyJackpotId.PrepareGuid();
            transport.bountyJpFee = GetPocketMoney(BountyJackpotFee, WalletId, PocketType);

            return transport;
        }

        /// <summary>
        /// Editable when there is no status, or when the status is Virgin or Closed and the setting
        /// does not belong to a series.
        /// </summary>
        public bool IsEditable()
        {
            return Status == null
                   || ((Status == TourneySettingStatus.Virgin || Status == TourneySettingStatus.Closed)
                       && SeriesId == null);
        }
    }
}
