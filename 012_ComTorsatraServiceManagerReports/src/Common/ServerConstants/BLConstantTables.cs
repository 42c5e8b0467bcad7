using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	/// <summary>
	/// Represents server constants for CpExchangeCounterPeriods.
	/// </summary>
	public class BLCpExchangeCounterPeriods
	{
		/// <summary>
		/// Readonly fields: the four periods are fixed for the life of this instance and can only
		/// be set by the constructor.
		/// </summary>
		private readonly BLBaseGUID daily;
		private readonly BLBaseGUID hourly;
		private readonly BLBaseGUID monthly;
		private readonly BLBaseGUID weekly;

		/// <summary>
		/// Initializes BLCpExchangeCounterPeriods based on TCpExchangeCounterPeriods.
		/// </summary>
		/// <param name="cpExchangeCounterPeriods"></param>
		public BLCpExchangeCounterPeriods(TCpExchangeCounterPeriods cpExchangeCounterPeriods)
		{
			// Every period is wrapped with 0 as the first BLBaseGUID argument, the same as every
			// other wrapper in this file. Keep that argument consistent so values built here stay
			// alike in form. The numbers are read once, here, so a later change on the server is
			// not seen until a new instance is built.
			daily = new BLBaseGUID(0, cpExchangeCounterPeriods.daily);
			hourly = new BLBaseGUID(0, cpExchangeCounterPeriods.hourly);
			monthly = new BLBaseGUID(0, cpExchangeCounterPeriods.monthly);
			weekly = new BLBaseGUID(0, cpExchangeCounterPeriods.weekly);
		}
		
		/// <summary>
        /// Gets BLBaseGUID which represents daily exchange counter period.
		/// </summary>
		public BLBaseGUID Daily
		{
			get { return daily; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents hourly exchange counter period.
        /// </summary>
		public BLBaseGUID Hourly
		{
			get { return hourly; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents monthly exchange counter period.
        /// </summary>
		public BLBaseGUID Monthly
		{
			get { return monthly; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents weekly exchange counter period.
        /// </summary>
		public BLBaseGUID Weekly
		{
			get { return weekly; }
		}
	}

	/// <summary>
	/// Represents server constants for CustomFields.
	/// </summary>
	public class BLCustomFields
	{
		/// <summary>
		/// Initializes BLCustomFields based on TCustomFields.
		/// </summary>
		/// <param name="customFields"></param>
		public BLCustomFields(TCustomFields customFields)
		{
			// A null customFields throws NullReferenceException here, before any property is set,
			// so no half-built instance is ever returned.
			AuthorizationByEmail = new BLBaseGUID(0, customFields.authorizationByEmail);
		}

		/// <summary>
        /// Gets BLBaseGUID which represents authorization by email custom field.
		/// </summary>
		public BLBaseGUID AuthorizationByEmail
		{
			// The private setter means only the constructor assigns this, so callers see a value
			// that never changes after construction.
			get;
			private set;
		}
	}

    /// <summary>
    /// Represents server constants for DayOfMonthType.
    /// </summary>
    public class BLDayOfMonthTypes
    {
        /// <summary>
        /// Takes raw ints rather than a transport object, so the caller decides which server
        /// numbers map to first, second, third, fourth and last. Swapping two arguments compiles
        /// without error and silently swaps the meanings.
        /// </summary>
        public BLDayOfMonthTypes(int first, int second, int third, int fourth, int last)
        {
            // Each day-of-month value gets the same 0 first argument as every other server
            // constant in this file.
            First = new BLBaseGUID(0, first);
            Second = new BLBaseGUID(0, second);
            Third = new BLBaseGUID(0, third);
            Fourth = new BLBaseGUID(0, fourth);
            Last = new BLBaseGUID(0, last);
        }

        /// <summary>
        /// Gets BLBaseGUID which represents first day of month value.
        /// </summary>
        public BLBaseGUID First
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents second day of month value.
        /// </summary>
        public BLBaseGUID Second
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents third day of month value.
        /// </summary>
        public BLBaseGUID Third
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents fourth day of month value.
        /// </summary>
        public BLBaseGUID Fourth
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents last day of month value.
        /// </summary>
        public BLBaseGUID Last
        {
            get;
            private set;
        }
    }

	/// <summary>
	/// Represents server constants for EmailTemplateType.
	/// </summary>
    public class BLEmailTemplateTypes
    {
		/// <summary>
		/// One readonly field per template type. A new template type needs a field, a line in the
		/// constructor and a getter; leaving out the constructor line leaves the getter returning
		/// null.
		/// </summary>
		private readonly BLBaseGUID autopaymentWebmaster;
		private readonly BLBaseGUID autopaymentAgent;
		private readonly BLBaseGUID massPlayer;
		private readonly BLBaseGUID massWebmaster;
		private readonly BLBaseGUID notificationPlayer;
		private readonly BLBaseGUID notificationAgent;
		private readonly BLBaseGUID notificationWebmaster;
		private readonly BLBaseGUID notificationAdmin;
		private readonly BLBaseGUID webmasterFraudPlayer;
		private readonly BLBaseGUID agentFraudPlayer;
		private readonly BLBaseGUID tournamentResultNotification;
        private readonly BLBaseGUID playerGroups;
        private readonly BLBaseGUID playerDepositApproved;
        private readonly BLBaseGUID playerDepositFailed;
        private readonly BLBaseGUID agentDepositApproved;
        private readonly BLBaseGUID agentDepositFailed;
        
        /// <summary>
		/// Initializes BLEmailTemplateTypes based on TEmailTemplateTypes.
        /// </summary>
		public BLEmailTemplateTypes(TEmailTemplateTypes templateTypes)
		{
			// The order of these assignments has no effect, since each field reads its own member
			// of templateTypes. Only the pairing of field and member matters. For example,
			// autopaymentWebmaster must take WEBMASTER_AUTO_PAYMENT, not AGENT_AUTO_PAYMENT.
			autopaymentWebmaster = new BLBaseGUID(0, templateTypes.WEBMASTER_AUTO_PAYMENT);
			autopaymentAgent = new BLBaseGUID(0, templateTypes.AGENT_AUTO_PAYMENT);
			massPlayer = new BLBaseGUID(0, templateTypes.MASS_PLAYER);
            massWebmaster = new BLBaseGUID(0, templateTypes.MASS_WEBMASTER);
			// The notification fields are assigned in a different order from their declarations.
			// This is harmless, because each assignment is independent.
			notificationAgent = new BLBaseGUID(0, templateTypes.NOTIFICATION_AGENT);
			notificationAdmin = new BLBaseGUID(0, templateTypes.NOTIFICATION_ADMIN);
			notificationPlayer = new BLBaseGUID(0, templateTypes.NOTIFICATION_PLAYER);
            notificationWebmaster = new BLBaseGUID(0, templateTypes.NOTIFICATION_WEBMASTER);
			webmasterFraudPlayer = new BLBaseGUID(0, templateTypes.WEBMASTER_FRAUD_PLAYER);
			agentFraudPlayer = new BLBaseGUID(0, templateTypes.AGENT_FRAUD_PLAYER);
			tournamentResultNotification = new BLBaseGUID(0, templateTypes.TOURNAMENT_RESULT_NOTIFICATION);
            playerGroups = new BLBaseGUID(0, templateTypes.PLAYER_GROUPS);
            playerDepositApproved = new BLBaseGUID(0, templateTypes.PLAYER_DEPOSIT_APPROVED);
            playerDepositFailed = new BLBaseGUID(0, templateTypes.PLAYER_DEPOSIT_FAILED);
            agentDepositApproved = new BLBaseGUID(0, templateTypes.AGENT_DEPOSIT_APPROVED);
            agentDepositFailed = new BLBaseGUID(0, templateTypes.AGENT_DEPOSIT_FAILED);
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for autopayment (affiliate).
		/// </summary>
		public BLBaseGUID AutopaymentWebmaster
		{
			get { return autopaymentWebmaster; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for player notification.
		/// </summary>
		public BLBaseGUID NotificationPlayer
		{
			get { return notificationPlayer; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for webmaster (affiliate) notification.
		/// </summary>
		public BLBaseGUID NotificationWebmaster
		{
			get { return notificationWebmaster; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for mass email to players.
		/// </summary>
		public BLBaseGUID MassPlayer
		{
			get { return massPlayer; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for mass email to webmasters (affiliates).
		/// </summary>
		public BLBaseGUID MassWebmaster
		{
			get { return massWebmaster; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for webmaster (affiliate) fraud detection.
		/// </summary>
		public BLBaseGUID WebmasterFraudPlayer
		{
			get { return webmasterFraudPlayer; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for autopayment (agent).
		/// </summary>
		public BLBaseGUID AutopaymentAgent
		{
			get { return autopaymentAgent; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for agent fraud detection.
		/// </summary>
		public BLBaseGUID AgentFraudPlayer
		{
			get { return agentFraudPlayer; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for agent notification.
		/// </summary>
		public BLBaseGUID NotificationAgent
		{
			get { return notificationAgent; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for admin notification.
		/// </summary>
		public BLBaseGUID NotificationAdmin
		{
			get { return notificationAdmin; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for tournament results noditifcation.
		/// </summary>
		public BLBaseGUID TournamentResultNotification
		{
			get { return tournamentResultNotification; }
		}

		/// <summary>
        /// Gets BLBaseGUID which represents email template for mass email to player groups.
		/// </summary>
		public BLBaseGUID PlayerGroups
		{
			get { return playerGroups; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents email template for player deposit approved.
        /// </summary>
        public BLBaseGUID PlayerDepositApproved
        {
            get { return playerDepositApproved; }
        }

        /// <summary>
        /// Gets BLBaseGUID which represents email template for player deposit failed.
        /// </summary>
        public BLBaseGUID PlayerDepositFailed
        {
            get { return playerDepositFailed; }
        }

        /// <summary>
        /// Gets BLBaseGUID which represents email template for agent deposit approved.
        /// </summary>
        public BLBaseGUID AgentDepositApproved
        {
            get { return agentDepositApproved; }
        }

        /// <summary>
        /// Gets BLBaseGUID which represents email template for agent deposit failed.
        /// </summary>
        public BLBaseGUID AgentDepositFailed
        {
            get { return agentDepositFailed; }
        }
    }

    /// <summary>
    /// Represents server constants for FailedLoginActionType.
    /// </summary>
    public class BLFailedLoginActionTypes
    {
        /// <summary>
        /// Initializes BLFailedLoginActionTypes based on TFailedLoginActionTypes.
        /// </summary>
        /// <param name="types"></param>
        public BLFailedLoginActionTypes(TFailedLoginActionTypes types)
        {
            // None is wrapped like the real actions, so "no action" is compared as an ordinary
            // server value and is never represented by null.
            None = new BLBaseGUID(0, types.none);
            ChangePassword = new BLBaseGUID(0, types.changePassword);
            LockUser = new BLBaseGUID(0, types.lockUser);
            DeclineLogin = new BLBaseGUID(0, types.declineLogin);
        }

        /// <summary>
        /// Gets BLBaseGUID which represents no special failed login actions.
        /// </summary>
        public BLBaseGUID None
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents failed login change password action.
        /// </summary>
        public BLBaseGUID ChangePassword
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents failed login lock user action.
        /// </summary>
        public BLBaseGUID LockUser
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents failed login decline login action.
        /// </summary>
        public BLBaseGUID DeclineLogin
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Represents server constants for GameAdjustmentTypeEntities.
    /// </summary>
    public class BLGameAdjustmentType
    {
        /// <summary>
        /// Initializes BLGameAdjustmentType based on TGameAdjustmentType.
        /// </summary>
        /// <param name="gameAdjustmentType"></param>
        public BLGameAdjustmentType(TGameAdjustmentType gameAdjustmentType)
        {
            // Property names drop the JACKPOT_ prefix of the server members. Adjustment takes
            // JACKPOT_ADJUSTMENT, while Bank takes BANK, which has no prefix. Keep this mapping in
            // mind when searching by server name.
            Adjustment = new BLBaseGUID(0, gameAdjustmentType.JACKPOT_ADJUSTMENT);
            Bank = new BLBaseGUID(0, gameAdjustmentType.BANK);
            DeviationOdds = new BLBaseGUID(0, gameAdjustmentType.JACKPOT_DEVIATION_ODDS);
            Fee = new BLBaseGUID(0, gameAdjustmentType.JACKPOT_FEE);
            InitialRestore = new BLBaseGUID(0, gameAdjustmentType.JACKPOT_INITIAL_RESTORE);
            SettingChange = new BLBaseGUID(0, gameAdjustmentType.JACKPOT_SETTINGS_CHANGE);
            Winning = new BLBaseGUID(0, gameAdjustmentType.JACKPOT_WINNINGS);
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type Adjustment.
        /// </summary>
        public BLBaseGUID Adjustment
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type Bank.
        /// </summary>
        public BLBaseGUID Bank
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type DeviationOdds.
        /// </summary>
        public BLBaseGUID DeviationOdds
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type Fee.
        /// </summary>
        public BLBaseGUID Fee
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type InitialRestore.
        /// </summary>
        public BLBaseGUID InitialRestore
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type SettingChange.
        /// </summary>
        public BLBaseGUID SettingChange
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets BLBaseGUID which represents game adjustment type Winning.
        /// </summary>
        public BLBaseGUID Winning
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Represents server constants for GameBonusStatus.
    /// </summary>
    public class BLGameBonusStatuses
    {
        /// <summary>
        /// Initializes BLGameBonusStatuses based on TGameBonusStatuses
        /// </summary>
        /// <param name="statuses"></param>
        public BLGameBonusStatuses(TGameBonusStatuses statuses)
        {
            // All seven statuses are read from the server object, so their numbers are never
            // assumed to follow any fixed order.
            Active = new BLBaseGUID(0, statuses.ACTIVE);
            Deleted = new BLBaseGUID(0, statuses.DELETED);
            Exchanged = new BLBaseGUID(0, statuses.EXCHANGED);
            Expired = new BLBaseGUID(0, statuses.EXPIRED);
            Fraud = new BLBaseGUID(0, statuses.FRAUD);
            Utilized = new BLBaseGUID(0, statuses.UTILIZED);
            Released = new BLBaseGUID(0, statuses.RELEASED);
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status active.
        /// </summary>
        public BLBaseGUID Active
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status deleted.
        /// </summary>
        public BLBaseGUID Deleted
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status exchanged.
        /// </summary>
        public BLBaseGUID Exchanged
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status expired.
        /// </summary>
        public BLBaseGUID Expired
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status fraud.
        /// </summary>
        public BLBaseGUID Fraud
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status utilized.
        /// </summary>
        public BLBaseGUID Utilized
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents bonus status released.
        /// </summary>
		public BLBaseGUID Released
		{
			get;
			private set;
		}
	}

	/// <summary>
	/// Represents server constants for GameCategory.
	/// </summary>
	public class BLGameCategory
	{
		/// <summary>
		/// Readonly fields, set once in the constructor below.
		/// </summary>
		private readonly BLBaseGUID casino;

		private readonly BLBaseGUID liveTournament;

		private readonly BLBaseGUID regularTournament;

		private readonly BLBaseGUID sitNGo;

		private readonly BLBaseGUID tableGame;

		/// <summary>
		/// Initializes BLGameCategory base on TGameCategory.
		/// </summary>
		/// <param name="gameCategory"></param>
		public BLGameCategory(TGameCategory gameCategory)
		{
			// A null gameCategory throws NullReferenceException on this first access, and no field
			// is set.
			casino = new BLBaseGUID(0, gameCategory.casino);
			liveTournament = new BLBaseGUID(0, gameCategory.liveTournament);
			regularTournament = new BLBaseGUID(0, gameCategory.regularTournament);
			sitNGo = new BLBaseGUID(0, gameCategory.sitNGo);
			tableGame = new BLBaseGUID(0, gameCategory.tableGame);
		}
		
		/// <summary>
		/// Gets BLBaseGUID which represents game category casino.
		/// </summary>
		public BLBaseGUID Casino
		{
			get { return casino; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents game category liveTournament.
        /// </summary>
		public BLBaseGUID LiveTournament
		{
			get { return liveTournament; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents game category regularTournament.
        /// </summary>
		public BLBaseGUID RegularTournament
		{
			get { return regularTournament; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents game category sitNGo.
        /// </summary>
		public BLBaseGUID SitNGo
		{
			get { return sitNGo; }
		}

        /// <summary>
        /// Gets BLBaseGUID which represents game category tableGame.
        /// </summary>
		public BLBaseGUID TableGame
		{
			get { return tableGame; }
		}
	}


	/// <summary>
	/// Represents server constants for game client appearance types.
	/// </summary>
	public class BLGameClientAppearanceTypes
	{
		/// <summary>
		/// Initializes BLGameClientAppearanceTypes based on TGameClientAppearanceTypes.
		/// </summary>
		/// <param name="gameClientAppearanceTypes"></param>
		public BLGameClientAppearanceTypes(TGameClientAppearanceTypes gameClientAppearanceTypes)
		{
			// Property names add a Client suffix to the server members DESKTOP and MOBILE.
			DesktopClient = new BLBaseGUID(0, gameClientAppearanceTypes.DESKTOP);
			MobileClient = new BLBaseGUID(0, gameClientAppearanceTypes.MOBILE);
		}

		/// <summary>
		/// Gets BLBaseGUID which represents desktop appearance of game client.
		/// </summary>
		public BLBaseGUID DesktopClient
		{
			get;
			private set;
		}


		/// <summary>
		/// Gets BLBaseGUID which represents mobile appearance of game client.
		/// </summary>
		public BLBaseGUID MobileClient
		{
			get;
			private set;
        }
	}

    /// <summary>
    /// Represents server constants for GameFilterCategories.
    /// </summary>
    public class BLGameFilterCategories
    {
        /// <summary>
        /// Initializes BLGameFilterCategories based on TGameGroupCategories.
        /// </summary>
        public BLGameFilterCategories(TGameGroupCategories gameFilterCategories)
        {
            // The type is named after filter categories but is built from TGameGroupCategories.
            // Each property takes the server member of the same name written in upper case with
            // underscores. For example, CasinoCardGames takes CASINO_CARD_GAMES.
            CasinoCardGames = new BLBaseGUID(0, gameFilterCategories.CASINO_CARD_GAMES);
            CasinoSlots = new BLBaseGUID(0, gameFilterCategories.CASINO_SLOTS);
            CasinoTableGames = new BLBaseGUID(0, gameFilterCategories.CASINO_TABLE_GAMES);
            CasinoVideoPokers = new BLBaseGUID(0, gameFilterCategories.CASINO_VIDEO_POKERS);
            ChinesePoker = new BLBaseGUID(0, gameFilterCategories.CHINESE_POKER);
            DanishCompugameSlots = new BLBaseGUID(0, gameFilterCategories.DANISH_COMPUGAME_SLOTS);
            DanishDaeSlots = new BLBaseGUID(0, gameFilterCategories.DANISH_DAE_SLOTS);
            DanishGoldjackpot = new BLBaseGUID(0, gameFilterCategories.DANISH_GOLDJACKPOT);
            DanishHybridSlots = new BLBaseGUID(0, gameFilterCategories.DANISH_HYBRID_SLOTS);
            Other = new BLBaseGUID(0, gameFilterCategories.OTHER);
            PokerDraw = new BLBaseGUID(0, gameFilterCategories.POKER_DRAW);
            PokerHoldem = new BLBaseGUID(0, gameFilterCategories.POKER_HOLDEM);
            PokerOther = new BLBaseGUID(0, gameFilterCategories.POKER_OTHER);
            PokerStud = new BLBaseGUID(0, gameFilterCategories.POKER_STUD);
            PokerTurkish = new BLBaseGUID(0, gameFilterCategories.POKER_TURKISH);
            Rummy = new BLBaseGUID(0, gameFilterCategories.RUMMY);
            MixedPoker = new BLBaseGUID(0, gameFilterCategories.MIXED_POKER);
            PokerIndian = new BLBaseGUID(0, gameFilterCategories.POKER_INDIAN);
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category CasinoCardGames.
        /// </summary>
        public BLBaseGUID CasinoCardGames
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category CasinoFugaSlots.
        /// </summary>
        public BLBaseGUID CasinoFugaSlots
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category CasinoSlots.
        /// </summary>
        public BLBaseGUID CasinoSlots
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category CasinoTableGames.
        /// </summary>
        public BLBaseGUID CasinoTableGames
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category CasinoVideoPokers.
        /// </summary>
        public BLBaseGUID CasinoVideoPokers
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category ChinesePoker.
        /// </summary>
        public BLBaseGUID ChinesePoker
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category DanishCompugameSlots.
        /// </summary>
        public BLBaseGUID DanishCompugameSlots
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category DanishDaeSlots.
        /// </summary>
        public BLBaseGUID DanishDaeSlots
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category DanishGoldjackpot.
        /// </summary>
        public BLBaseGUID DanishGoldjackpot
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category DanishHybridSlots.
        /// </summary>
        public BLBaseGUID DanishHybridSlots
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category Other.
        /// </summary>
        public BLBaseGUID Other
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category PokerDraw.
        /// </summary>
        public BLBaseGUID PokerDraw
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category PokerHoldem.
        /// </summary>
        public BLBaseGUID PokerHoldem
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category PokerOther.
        /// </summary>
        public BLBaseGUID PokerOther
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category PokerStud.
        /// </summary>
        public BLBaseGUID PokerStud
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category PokerTurkish.
        /// </summary>
        public BLBaseGUID PokerTurkish
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category Rummy.
        /// </summary>
        public BLBaseGUID Rummy
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category MixedPoker.
        /// </summary>
        public BLBaseGUID MixedPoker
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets BLBaseGUID which represents game filter category PokerIndian.
        /// </summary>
        public BLBaseGUID PokerIndian
        {
            get;
            private set;
        }
    }

	/// <summary>
	/// Represents server constants for GameGroupTypes.
	/// </summary>
	public class BLGameGroupTypes
	{
		/// <summary>
		/// One readonly field per game group type, set once in the constructor.
		/// </summary>
		private readonly BLBaseGUID casinoGames;

		private readonly BLBaseGUID pokerGames;

		private readonly BLBaseGUID pokerSitAndGo;

		private readonly BLBaseGUID pokerTournaments;

		private readonly BLBaseGUID remoteCasinoGames;

		private readonly BLBaseGUID remoteClubGames;

		private readonly BLBaseGUID pokerLiveTournaments;

		private readonly BLBaseGUID rummyGames;

		private readonly BLBaseGUID chinesePokerGames;

		private readonly BLBaseGUID pokerWindfall;

		private readonly BLBaseGUID chineseWindfall;

		private readonly BLBaseGUID chinesePokerSitAndGo;

		private readonly BLBaseGUID chinesePokerTournaments;

		/// <summary>
		/// Initializes BLGameGroupTypes base on TGameGroupTypes.
		/// </summary>
		/// <param name="types"></param>
		public BLGameGroupTypes(TGameGroupTypes types)
		{
			// Server member names differ from the property names in places. RemoteCasinoGames
			// takes remote_casino and RemoteClubGames takes remote_clubs. Match on the member, not
			// on the property name.
			casinoGames = new BLBaseGUID(0, types.casino_games);
			pokerGames = new BLBaseGUID(0, types.poker_games);
			pokerSitAndGo = new BLBaseGUID(0, types.poker_sit_and_go);
			pokerTournaments = new BLBaseGUID(0, types.poker_tournaments);
			remoteCasinoGames = new BLBaseGUID(0, types.remote_casino);
			remoteClubGames = new BLBaseGUID(0, types.remote_clubs);
			pokerLiveTournaments = new BLBaseGUID(0, types.poker_live_tournaments);
			rummyGames = new BLBaseGUID(0, types.rummy_games);
			chinesePokerGames = new BLBaseGUID(0, types.chinese_poker_games);
			pokerWindfall = new BLBaseGUID(0, types.poker_windfall);
			chinesePokerSitAndGo = new BLBaseGUID(0, types.chinese_poker_sit_and_go);
			chinesePokerTournaments = new BLBaseGUID(0, types.chinese_poker_tournaments);
			// chineseWindfall is assigned last even though it is declared earlier. Order does not
			// matter here, because each assignment is independent.
			chineseWindfall = new BLBaseGUID(0, types.chinese_windfall);
		}

		/// <summary>
		/// Gets BLBaseGUID which represents pokerGames game group type.
		/// </summary>
		public BLBaseGUID PokerGames
		{
			get { return pokerGames; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents pokerSitAndGo game group type.
		/// </summary>
		public BLBaseGUID PokerSitAndGo
		{
			get { return pokerSitAndGo; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents casinoGames game group type.
		/// </summary>
		public BLBaseGUID CasinoGames
		{
			get { return casinoGames; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents pokerTournaments game group type.
		/// </summary>
		public BLBaseGUID PokerTournaments
		{
			get { return pokerTournaments; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents remoteCasinoGames game group type.
		/// </summary>
		public BLBaseGUID RemoteCasinoGames
		{
			get { return remoteCasinoGames; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents remoteClubGames game group type.
		/// </summary>
		public BLBaseGUID RemoteClubGames
		{
			get { return remoteClubGames; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents pokerLiveTournaments game group type.
		/// </summary>
		public BLBaseGUID PokerLiveTournaments
		{
			get { return pokerLiveTournaments; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents rummyGames game group type.
		/// </summary>
		public BLBaseGUID RummyGames
		{
			get { return rummyGames; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents chinesePokerGames game group type.
		/// </summary>
		public BLBaseGUID ChinesePokerGames
		{
			get { return chinesePokerGames; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents pokerWindfall game group type.
		/// </summary>
		public BLBaseGUID PokerWindfall
		{
			get { return pokerWindfall; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents chineseWindfall game group type.
		/// </summary>
		public BLBaseGUID ChineseWindfall
		{
			get { return chineseWindfall; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents chinesePokerSitAndGo game group type.
		/// </summary>
		public BLBaseGUID ChinesePokerSitAndGo
		{
			get { return chinesePokerSitAndGo; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents chinesePokerTournaments game group type.
		/// </summary>
		public BLBaseGUID ChinesePokerTournaments
		{
			get { return chinesePokerTournaments; }
		}
	}

	/// <summary>
	/// Represents server constants for GameMachineStatuses.
	/// </summary>
	public class BLGameMachineStatus
	{
		private readonly BLBaseGUID free;
		private readonly BLBaseGUID reserved;
		private readonly BLBaseGUID occupied;

		/// <summary>
		/// Initializes BLGameMachineStatus based on TSlotMachineStatus. 
		/// </summary>
		/// <param name="slotMachineStatus"></param>
		public BLGameMachineStatus(TSlotMachineStatus slotMachineStatus)
		{
			// Built from TSlotMachineStatus, but exposed as game machine statuses. Each of free,
			// reserved and occupied maps one to one to the server member of the same name.
			free = new BLBaseGUID(0, slotMachineStatus.free);
			reserved = new BLBaseGUID(0, slotMachineStatus.reserved);
			occupied = new BLBaseGUID(0, slotMachineStatus.occupied);
		}

		/// <summary>
		/// Gets BLBaseGUID which represents status free.
		/// </summary>
		public BLBaseGUID Free
		{
			get { return free; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents status reserved.
		/// </summary>
		public BLBaseGUID Reserved
		{
			get { return reserved; }
		}

		/// <summary>
		/// Gets BLBaseGUID which represents status occupied.
		/// </summary>
		public BLBaseGUID Occupied
		{
			get { return occupied; }
		}
	}

	/// <summary>
	/// Represents server constants for GameMetaTypes.
	/// </summary>
    public class BLGameMetaTypes
    {
        /// <summary>
        /// Ctor of class which takes parameter and initializes meta types.
        /// </summary>
        /// <param name="gameMetaTypes"></param>
        public BLGameMetaTypes(TGameMetaTypes gameMetaTypes)
        {
            // Each meta type maps to the server member of the same name. A null gameMetaTypes
            // throws NullReferenceException on this line.
            Casino = new BLBaseGUID(0, gameMetaTypes.casino);
            Poker = new BLBaseGUID(0, gameMetaTypes.poker);
            Remote = new BLBaseGUID(0, gameMetaTypes.remote);
            Rummy = new BLBaseGUID(0, gameMetaTypes.rummy);
            ChinesePoker = new BLBaseGUID(0, gameMetaTypes.chinesePoker);
        }

        #region Public Properties

        /// <summary>
        /// Gets BLBaseGUID which represents casino meta types.
        /// </summary>
        public BLBaseGUID Casino
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets BLBaseGUID which represents poker meta types.
        /// </summary>
        public BLBaseGUID Poker
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets BLBaseGUID which represents remote meta types.
        /// </summary>
        public BLBaseGUID Remote
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets BLBaseGUID which represents rummy meta types.
        /// </summary>
        public BLBaseGUID Rummy
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets BLBaseGUID which represents chinesePoker meta types.
        /// </summary>
        public BLBaseGUID ChinesePoker
        {
            get;
            private set;
        }

        #endregion
    }
}
