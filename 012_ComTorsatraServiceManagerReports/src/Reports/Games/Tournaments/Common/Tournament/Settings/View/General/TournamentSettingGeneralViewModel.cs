/*
 * Composes the general tab of a tournament settings editor from one child view model per section,
 * and forwards each lifecycle call (SetDefault, Load, SetData, SetTournamentSetting, Init, Save)
 * to every child in turn. The constructor wires children together: several are attached to the
 * injected GameViewModel, Password to Accessibility, the entry and rebuy sections to BuyIn, and
 * the prize-related ones to Prize, so each of those instances has two owners. Load, Init and Save
 * depend on the tournament type: Live hides a group of sections after loading, and the boost and
 * kick-inactive sections are initialized and saved only for Regular tournaments. Save also
 * collapses paired options into one choice, falling back to single entry or no knockout.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.DealMaking;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.PauseOnFinalTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Prize;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BombPot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.KickInactivePlayers;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core.Native;
using System.Diagnostics.Tracing;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using TournamentTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    /// <summary>
    /// Relies on members inherited from BaseTournamentSettingViewModel: TourneyType in Load, bean
    /// in Init and Save, and tournamentSetting in Save. None of these are parameters of those
    /// methods.
    /// </summary>
    internal class TournamentSettingGeneralViewModel : BaseTournamentSettingViewModel
    {
        /// <summary>
        /// Every section is a get-only property and so is assigned once, in the constructor. Only
        /// ShootoutViewModel and BoostViewModel have protected setters, which let a derived class
        /// replace them later.
        /// </summary>
        public GeneralViewModel GeneralViewModel { get; }
        public Game.GameViewModel GameViewModel { get; }
        public Accessibility.AccessibilityViewModel AccessibilityViewModel { get; }
        public BuyInViewModel BuyInViewModel { get; }
        public PrizeViewModel PrizeViewModel { get; }
        public LateRegistration.LateRegistrationViewModel LateRegistrationViewModel { get; }
        public LateRegistrationProtection.LateRegistrationProtectionViewModel LateRegistrationProtectionViewModel { get; }
        public Entries.ReEntryViewModel ReEntryViewModel { get; }
        public Entries.MultiEntryViewModel MultiEntryViewModel { get; }
        public Knockout.SingleKnockoutViewModel SingleKnockoutViewModel { get; }
        public Knockout.MultipleKnockoutViewModel MultipleKnockoutViewModel { get; }
        public Bounty.BountyViewModel BountyViewModel { get; }
        public MoveBuyIn.MoveBuyInViewModel MoveBuyInViewModel { get; }
        public RebuysViewModel RebuysViewModel { get; }
        public Addon.AddonViewModel AddonViewModel { get; }
        public PauseOnFinalTableViewModel PauseOnFinalTableViewModel { get; }
        public TimeLimitedViewModel TimeLimitedViewModel { get; }
        public Anonymous.AnonymousViewModel AnonymousViewModel { get; }
        public Shootout.ShootoutViewModel ShootoutViewModel { get; protected set; }
        public BoostViewModel BoostViewModel { get; protected set; }
        public FlipoutViewModel FlipoutViewModel { get; }
        public AllInOrFoldViewModel AllInOrFoldViewModel { get; }
        public BombPotAdditionalViewModel BombPotAdditionalViewModel { get; }
        public GuaranteedPrize.GuaranteedPrizeViewModel GuaranteedPrizeViewModel { get; }
        public DealMaking.DealMakingViewModel DealMakingViewModel { get; }
        public Password.PasswordViewModel PasswordViewModel { get; }
        public KickInactivePlayersViewModel KickInactivePlayersViewModel { get; }

        /// <summary>
        /// Each service goes only to the section that uses it: access rule navigation to
        /// Accessibility, payout table navigation to Prize, the bounty jackpot service to Bounty,
        /// and the edit-text dialog to PauseOnFinalTable and TimeLimited. The password service goes
        /// to Password and the format provider to BuyIn. Most sections also receive the messenger,
        /// while GameViewModel is supplied by the caller rather than created here.
        /// </summary>
        public TournamentSettingGeneralViewModel(
            IMessenger messenger,

            Users.Common.Rules.AccessRuleNavigationService accessRuleNavigationService,
            Tournaments.Common.PayoutTable.PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
            BountyJackpotService bountyJackpotService,
            EditTextDialogService editTextDialogService,
            Password.PasswordService passwordService,
            ServerFormatProvider provider,
            Game.GameViewModel gameViewModel
            )
        {
            // The nine sections created in this first block are later attached to GameViewModel,
            // so they must be built before those assignments run. Moving any of these creations
            // below them would hand GameViewModel a null.
            GeneralViewModel = new General.GeneralViewModel();
            AllInOrFoldViewModel= new AllInOrFoldViewModel(messenger);
            BombPotAdditionalViewModel = new BombPotAdditionalViewModel();
            FlipoutViewModel= new FlipoutViewModel(messenger);
            BoostViewModel = new BoostViewModel(messenger);
            KickInactivePlayersViewModel= new KickInactivePlayersViewModel(messenger);
            ShootoutViewModel = new Shootout.ShootoutViewModel(messenger);
            PauseOnFinalTableViewModel = new PauseOnFinalTableViewModel(editTextDialogService);
            TimeLimitedViewModel = new TimeLimitedViewModel(messenger, editTextDialogService);
            AnonymousViewModel = new Anonymous.AnonymousViewModel();
            // GameViewModel receives references to the same section objects that this class
            // exposes, so both see one state. The references are copied now: if a derived class
            // later replaces ShootoutViewModel or BoostViewModel through their protected setters,
            // GameViewModel keeps the old instance.
            GameViewModel = gameViewModel;
            GameViewModel.ShootoutViewModel = this.ShootoutViewModel;
            GameViewModel.PauseOnFinalTableViewModel = this.PauseOnFinalTableViewModel;
            GameViewModel.TimeLimitedViewModel = this.TimeLimitedViewModel;
            GameViewModel.AnonymousViewModel = this.AnonymousViewModel;
            GameViewModel.BoostViewModel = this.BoostViewModel;
            GameViewModel.FlipoutViewModel= this.FlipoutViewModel;
            GameViewModel.AllInOrFoldViewModel= this.AllInOrFoldViewModel;
            GameViewModel.BombPotAdditionalViewModel = this.BombPotAdditionalViewModel;
            GameViewModel.KickInactivePlayersViewModel = this.KickInactivePlayersViewModel;
            // PasswordViewModel is created before AccessibilityViewModel because the object
            // initializer copies the property's current value. The two then share one password
            // section.
            PasswordViewModel = new Password.PasswordViewModel(messenger, passwordService);
            AccessibilityViewModel = new Accessibility.AccessibilityViewModel(accessRuleNavigationService, messenger)
            {
                PasswordViewModel = PasswordViewModel
            };
            // The sections created from here up to BuyInViewModel feed the BuyIn and Prize
            // initializers below. Each must exist before the initializer that reads it, or that
            // parent would receive null.
            LateRegistrationViewModel = new LateRegistration.LateRegistrationViewModel(messenger);
            LateRegistrationProtectionViewModel = new LateRegistrationProtection.LateRegistrationProtectionViewModel(messenger);
            ReEntryViewModel = new Entries.ReEntryViewModel(messenger);
            MultiEntryViewModel = new Entries.MultiEntryViewModel(messenger);
            MultipleKnockoutViewModel = new Knockout.MultipleKnockoutViewModel(messenger);
            SingleKnockoutViewModel = new Knockout.SingleKnockoutViewModel(messenger);
            BountyViewModel = new Bounty.BountyViewModel(messenger, bountyJackpotService);
            MoveBuyInViewModel = new MoveBuyIn.MoveBuyInViewModel(messenger);
            RebuysViewModel = new RebuysViewModel(messenger);
            AddonViewModel = new Addon.AddonViewModel(messenger);
            // BuyInViewModel holds references to the entry, late registration, move buy-in, rebuy
            // and addon sections. These are the same objects that this class also loads,
            // initializes and saves directly.
            BuyInViewModel = new BuyInViewModel(messenger, provider)
            {
                LateRegistrationViewModel = LateRegistrationViewModel,
                LateRegistrationProtectionViewModel= LateRegistrationProtectionViewModel,
                ReEntryViewModel = ReEntryViewModel,
                MultiEntryViewModel = MultiEntryViewModel,
                MoveBuyInViewModel = MoveBuyInViewModel,
                RebuysViewModel = RebuysViewModel,
                AddonViewModel = AddonViewModel
            };
            // Together with the knockout and bounty sections created above, these two complete the
            // five sections that PrizeViewModel is given next.
            GuaranteedPrizeViewModel = new GuaranteedPrize.GuaranteedPrizeViewModel(messenger);
            DealMakingViewModel = new DealMaking.DealMakingViewModel(messenger);
            // PrizeViewModel shares the deal making, guaranteed prize, knockout and bounty
            // sections with this class, in the same way BuyInViewModel shares its group.
            PrizeViewModel = new PrizeViewModel(messenger, pokerPayoutTableNavigationService)
            {
                DealMakingViewModel = DealMakingViewModel,
                GuaranteedPrizeViewModel = GuaranteedPrizeViewModel,
                MultipleKnockoutViewModel = MultipleKnockoutViewModel,
                BountyViewModel = BountyViewModel,
                SingleKnockoutViewModel = SingleKnockoutViewModel
            };
        }
        /// <summary>
        /// Resets every section to defaults, including late registration protection.
        /// </summary>
        public override void SetDefault()
        {
            // Every section is reset directly here, including those also attached to
            // GameViewModel, Accessibility, BuyIn or Prize, so each of their resets happens in
            // this method itself.
            GeneralViewModel.SetDefault();
            GameViewModel.SetDefault();
            AccessibilityViewModel.SetDefault();
            BuyInViewModel.SetDefault();
            PrizeViewModel.SetDefault();
            LateRegistrationViewModel.SetDefault();
            LateRegistrationProtectionViewModel.SetDefault();
            MultiEntryViewModel.SetDefault();
            ReEntryViewModel.SetDefault();
            SingleKnockoutViewModel.SetDefault();
            MultipleKnockoutViewModel.SetDefault();
            BountyViewModel.SetDefault();
            MoveBuyInViewModel.SetDefault();
            RebuysViewModel.SetDefault();
            AddonViewModel.SetDefault();
            GuaranteedPrizeViewModel.SetDefault();
            DealMakingViewModel.SetDefault();
            ShootoutViewModel.SetDefault();
            PauseOnFinalTableViewModel.SetDefault();
            TimeLimitedViewModel.SetDefault();
            AnonymousViewModel.SetDefault();
            PasswordViewModel.SetDefault();
            BoostViewModel.SetDefault();
            FlipoutViewModel.SetDefault();
            AllInOrFoldViewModel.SetDefault();
            BombPotAdditionalViewModel.SetDefault();
            KickInactivePlayersViewModel.SetDefault();
        }
        public override void Load(TournamentSettingsBean bean)
        {
            // base.Load runs before any section loads. TourneyType, checked at the end of this
            // method, is the inherited member rather than anything read from the bean parameter
            // here.
            base.Load(bean);
            GeneralViewModel.Load(bean);
            GameViewModel.Load(bean);
            AccessibilityViewModel.Load(bean);
            BuyInViewModel.Load(bean);
            PrizeViewModel.Load(bean);
            LateRegistrationViewModel.Load(bean);
            LateRegistrationProtectionViewModel.Load(bean);
            MultiEntryViewModel.Load(bean);
            ReEntryViewModel.Load(bean);
            SingleKnockoutViewModel.Load(bean);
            MultipleKnockoutViewModel.Load(bean);
            BountyViewModel.Load(bean);
            MoveBuyInViewModel.Load(bean);
            RebuysViewModel.Load(bean);
            AddonViewModel.Load(bean);
            GuaranteedPrizeViewModel.Load(bean);
            DealMakingViewModel.Load(bean);
            ShootoutViewModel.Load(bean);
            PauseOnFinalTableViewModel.Load(bean);
            TimeLimitedViewModel.Load(bean);
            AnonymousViewModel.Load(bean);
            PasswordViewModel.Load(bean);
            BoostViewModel.Load(bean);
            FlipoutViewModel.Load(bean);
            AllInOrFoldViewModel.Load(bean);
            BombPotAdditionalViewModel.Load(bean);
            KickInactivePlayersViewModel.Load(bean);
            // For Live tournaments, a fixed group of sections is hidden after all sections have
            // loaded. General, Game, Accessibility, BuyIn, Prize, the knockout, bounty, move
            // buy-in, guaranteed prize and password sections stay untouched even for Live. For
            // other tournament types, this method does not change visibility.
            if (TourneyType == ServerConstants.TourneyTypes.Live)
            {
                KickInactivePlayersViewModel.Show(false);
                TimeLimitedViewModel.Show(false);
                DealMakingViewModel.Show(false);
                ReEntryViewModel.Show(false);
                MultiEntryViewModel.Show(false);
                PauseOnFinalTableViewModel.Show(false);
                LateRegistrationViewModel.Show(false);
                LateRegistrationProtectionViewModel.Show(false);
                RebuysViewModel.Show(false);
                AddonViewModel.Show(false);
                AnonymousViewModel.Show(false);
                ShootoutViewModel.Show(false);
                BoostViewModel.Show(false);
                FlipoutViewModel.Show(false);
                AllInOrFoldViewModel.Show(false);
                BombPotAdditionalViewModel.Show(false);
            }

        }
        /// <summary>
        /// Passes reference data from tournamentSettingData (tags, comp point settings, level
        /// structures, access rules, payout tables and bounty jackpots) to the sections that use
        /// it. It is declared virtual here rather than overriding a base method.
        /// </summary>
        public virtual void SetData(TournamentSettingData tournamentSettingData)
        {
            GeneralViewModel.SetTags(tournamentSettingData);
            // The same CompPointsSettings object goes to both BuyInViewModel and RebuysViewModel.
            // GeneralViewModel receives the whole data object, while every later call reads a
            // member of it, so a null tournamentSettingData is dereferenced from this call on.
            BuyInViewModel.SetCompPointsSettings(tournamentSettingData.CompPointsSettings);
            GameViewModel.SetLevelsStructures(tournamentSettingData.LevelsStructures);
            AccessibilityViewModel.SetAccessRules(tournamentSettingData.AccessRules);
            PrizeViewModel.SetPayoutTables(tournamentSettingData.PayoutTables);
            RebuysViewModel.SetCompPointsSettings(tournamentSettingData.CompPointsSettings);
            BountyViewModel.SetJackpots(tournamentSettingData.BountyJackpots);
        }
        public override void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            // base.SetTournamentSetting runs first, then every section receives the same setting
            // object. Unlike Init and Save, this forwards to BoostViewModel and
            // KickInactivePlayersViewModel for every tournament type.
            base.SetTournamentSetting(tournamentSetting);
            GeneralViewModel.SetTournamentSetting(tournamentSetting);
            GameViewModel.SetTournamentSetting(tournamentSetting);
            AccessibilityViewModel.SetTournamentSetting(tournamentSetting);
            BuyInViewModel.SetTournamentSetting(tournamentSetting);
            PrizeViewModel.SetTournamentSetting(tournamentSetting);
            LateRegistrationViewModel.SetTournamentSetting(tournamentSetting);
            LateRegistrationProtectionViewModel.SetTournamentSetting(tournamentSetting);
            MultiEntryViewModel.SetTournamentSetting(tournamentSetting);
            ReEntryViewModel.SetTournamentSetting(tournamentSetting);
            SingleKnockoutViewModel.SetTournamentSetting(tournamentSetting);
            MultipleKnockoutViewModel.SetTournamentSetting(tournamentSetting);
            BountyViewModel.SetTournamentSetting(tournamentSetting);
            MoveBuyInViewModel.SetTournamentSetting(tournamentSetting);
            RebuysViewModel.SetTournamentSetting(tournamentSetting);
            AddonViewModel.SetTournamentSetting(tournamentSetting);
            GuaranteedPrizeViewModel.SetTournamentSetting(tournamentSetting);
            DealMakingViewModel.SetTournamentSetting(tournamentSetting);
            ShootoutViewModel.SetTournamentSetting(tournamentSetting);
            PauseOnFinalTableViewModel.SetTournamentSetting(tournamentSetting);
            TimeLimitedViewModel.SetTournamentSetting(tournamentSetting);
            AnonymousViewModel.SetTournamentSetting(tournamentSetting);
            PasswordViewModel.SetTournamentSetting(tournamentSetting);
            BoostViewModel.SetTournamentSetting(tournamentSetting);
            KickInactivePlayersViewModel.SetTournamentSetting(tournamentSetting);
            FlipoutViewModel.SetTournamentSetting(tournamentSetting);
            AllInOrFoldViewModel.SetTournamentSetting(tournamentSetting);
            BombPotAdditionalViewModel.SetTournamentSetting(tournamentSetting);
        }
        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            GeneralViewModel.Init(tournamentSetting);
            BuyInViewModel.Init(tournamentSetting);
            GameViewModel.Init(tournamentSetting);
            AccessibilityViewModel.Init(tournamentSetting);
            PrizeViewModel.Init(tournamentSetting);
            LateRegistrationViewModel.Init(tournamentSetting);
            LateRegistrationProtectionViewModel.Init(tournamentSetting);
            MultiEntryViewModel.Init(tournamentSetting);
            ReEntryViewModel.Init(tournamentSetting);
            SingleKnockoutViewModel.Init(tournamentSetting);
            MultipleKnockoutViewModel.Init(tournamentSetting);
            BountyViewModel.Init(tournamentSetting);
            MoveBuyInViewModel.Init(tournamentSetting);
            RebuysViewModel.Init(tournamentSetting);
            AddonViewModel.Init(tournamentSetting);
            GuaranteedPrizeViewModel.Init(tournamentSetting);
            DealMakingViewModel.Init(tournamentSetting);
            ShootoutViewModel.Init(tournamentSetting);
            PauseOnFinalTableViewModel.Init(tournamentSetting);
            TimeLimitedViewModel.Init(tournamentSetting);
            AnonymousViewModel.Init(tournamentSetting);
            PasswordViewModel.Init(tournamentSetting);
            FlipoutViewModel.Init(tournamentSetting);
            AllInOrFoldViewModel.Init(tournamentSetting);
            BombPotAdditionalViewModel.Init(tournamentSetting);
            // bean is the inherited member, not a parameter of Init, so its TourneyType must
            // already be set when Init runs. TournamentTypes is an alias for the same TourneyTypes
            // type that Load compares against. Any type other than Regular, such as Live, skips
            // initializing the boost and kick-inactive sections.
            if (bean.TourneyType == TournamentTypes.Regular)
            {
                BoostViewModel.Init(tournamentSetting);
                KickInactivePlayersViewModel.Init(tournamentSetting);
            }
        }
        /// <summary>
        /// Apart from the entry pair, the knockout pair and the Regular-only pair, every section is
        /// saved unconditionally, including those that Load hid for Live tournaments.
        /// </summary>
        public override void Save()
        {
            GeneralViewModel.Save();
            GameViewModel.Save();
            AccessibilityViewModel.Save();
            BuyInViewModel.Save();
            PrizeViewModel.Save();
            LateRegistrationViewModel.Save();
            LateRegistrationProtectionViewModel.Save();
            // Multi-entry, re-entry and single entry are mutually exclusive when saving, and
            // multi-entry wins. With both MultiEntry and ReEntry checked, only
            // MultiEntryViewModel.Save runs and ReEntryViewModel.Save is skipped.
            if(MultiEntryViewModel.OptionChecked)
            {
                MultiEntryViewModel.Save();
            }
            else if(ReEntryViewModel.OptionChecked)
            {
                ReEntryViewModel.Save();
            }
            else
            {
                // With neither entry option checked, the setting is switched to single entry
                // directly instead of through a section.
                tournamentSetting.SetSingleEntry();
            }
            // Knockout follows the same rule: single knockout takes precedence over multiple, so
            // checking both saves only the single knockout section.
            if(SingleKnockoutViewModel.OptionChecked)
            {
                SingleKnockoutViewModel.Save();
            }
            else if(MultipleKnockoutViewModel.OptionChecked)
            {
                MultipleKnockoutViewModel.Save();
            }
            else
            {
                // With no knockout option checked, knockout is turned off on the setting itself.
                tournamentSetting.DisableKnockout();
            }
            // Bounty is saved regardless of which knockout branch ran above.
            BountyViewModel.Save();
            MoveBuyInViewModel.Save();
            RebuysViewModel.Save();
            AddonViewModel.Save();
            GuaranteedPrizeViewModel.Save();
            DealMakingViewModel.Save();
            ShootoutViewModel.Save();
            PauseOnFinalTableViewModel.Save();
            TimeLimitedViewModel.Save();
            AnonymousViewModel.Save();
            PasswordViewModel.Save();
            FlipoutViewModel.Save();
            AllInOrFoldViewModel.Save();
            BombPotAdditionalViewModel.Save();
            // Uses the same Regular check as Init, so the boost and kick-inactive sections are
            // saved only for the tournament types in which they were initialized.
            if (bean.TourneyType == TournamentTypes.Regular)
            {
                BoostViewModel.Save();
                KickInactivePlayersViewModel.Save();
            }
        }
    }
}
