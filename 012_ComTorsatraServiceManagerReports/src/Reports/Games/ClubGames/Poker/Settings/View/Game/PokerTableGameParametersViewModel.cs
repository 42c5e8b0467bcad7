/*
 * Backs a poker table settings form: it holds buy-in, stake, blind position, max-entry and Teen
 * Patti boot values, and drives the child option view models for ante, straddle, restraddle,
 * run-it-twice, flipout, all-in-or-fold and bomb pot. SetSettings loads a PokerTableGroupSetting
 * into these properties, and Save writes them back. GetPokerTableAttributes turns the option
 * checkboxes into table attributes. GameChanged records the selected game and its type flags,
 * which decide whether an ante is required, whether a blind position can be chosen and which
 * validation rules apply. Property setters cross-fill stakes, recompute the ante and revalidate
 * dependent fields, so the order of assignments matters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BombPot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    internal class PokerTableGameParametersViewModel : PokerTableGroupGameParametersViewModel
    {
        /// <summary>
        /// Bounds of the max-entry choices offered in boost mode. InitMaxEntities builds the
        /// inclusive list 1 through 10, and SetDefault selects 4 when boost mode is on.
        /// </summary>
        private const int FROM_MAX_ENTRY = 1;
        private const int TO_MAX_ENTRY = 10;
        private const int DEFAULT_MAX_ENTRY = 4;

        private readonly BlindPositionGameService blindPositionService;

        /// <summary>
        /// Changing this runs OnBlindPositionChanged, which derives ButtonBlind from it and
        /// refreshes the ante state.
        /// </summary>
        private BLBaseGUID blindPosition;
        private bool blindPositionEnabled;
        private ObservableCollection<GuidItemViewModel> blindPositionList;
        private bool buttonBlind;
        private decimal highBuyIn;
        private decimal highStake;
        /// <summary>
        /// Recomputed by UpdateIsAnteRequired. While it is true and the table is not button blind,
        /// each LowStakes change replaces the ante with the service's default for the selected
        /// game.
        /// </summary>
        private bool isAnteRequired;
        /// <summary>
        /// Set to true only by SetBoostMode. It gates the max-entry default, the max-entry value
        /// written by Save, and the Boost attribute.
        /// </summary>
        private bool isBoostMode;
        private bool isLimitedGame;
        private bool isTurkishPoker;
        private decimal lowBuyIn;
        private decimal lowStakes;
        private ObservableCollection<int> maxEntryList;
        private int selectedMaxEntry;

        private readonly AnteAdditionalViewModel anteViewModel;
        private readonly BombPotViewModel bombPotViewModel;
        private readonly RestraddleAdditionalViewModel reStraddleViewModel;
        private readonly RunItTwiceAdditionalViewModel runItTwiceViewModel;
        private readonly StraddleAdditionalViewModel straddleViewModel;
        private readonly FlipoutViewModel flipoutViewModel;
        private readonly AllInOrFoldViewModel allInOrFoldViewModel;

        /// <summary>
        /// Stays null until GameChanged runs. Until then, UpdateIsAnteRequired returns without
        /// doing anything.
        /// </summary>
        private BLPokerGame selectedGame;

        private bool isTeenPatti;

        private decimal bootAmount;

        private PokerTableGameSpeedViewModel pokerChineseTableGameSpeedViewModel;
        public PokerTableGameParametersViewModel(IMessenger messenger,
            PokerTableGameSpeedViewModel pokerChineseTableGameSpeedViewModel,
            BlindPositionGameService blindPositionService,
            AnteAdditionalViewModel anteViewModel,
            RestraddleAdditionalViewModel reStraddleViewModel,
            RunItTwiceAdditionalViewModel runItTwiceViewModel,
            StraddleAdditionalViewModel straddleViewModel,
            FlipoutViewModel flipoutViewModel,
            AllInOrFoldViewModel allInOrFoldViewModel,
            BombPotViewModel bombPotViewModel, GameService service) : base(messenger, pokerChineseTableGameSpeedViewModel, service)
        {
            PokerChineseTableGameSpeedViewModel = pokerChineseTableGameSpeedViewModel;
            // Built from the constructor parameter rather than the field, because the field is
            // assigned only on the next line.
            BlindPositionList = ComboUtils.GetGuidItemViewModels(blindPositionService.BlindPositionNames);
            this.blindPositionService = blindPositionService;
            this.anteViewModel = anteViewModel;
            this.bombPotViewModel = bombPotViewModel;
            this.reStraddleViewModel = reStraddleViewModel;
            this.runItTwiceViewModel = runItTwiceViewModel;
            this.straddleViewModel = straddleViewModel;
            this.flipoutViewModel = flipoutViewModel;
            this.allInOrFoldViewModel = allInOrFoldViewModel;
            OpenBlindPositionDocLinkCommand = new DelegateCommand(OpenBlindPositionDocLink);
            // The Teen Patti maximum settings get their documentation base URL from the service's
            // server URL.
            TeenPattiSettingMaximum = new TeenPattiSettingMaximumViewModel(new WebDocPageUrl(service.Server.Url));
        }

        public TeenPattiSettingMaximumViewModel TeenPattiSettingMaximum { get; set; }

        public ICommand OpenBlindPositionDocLinkCommand { get; }

        public bool BlindPositionEnabled
        {
            get
            {
                return blindPositionEnabled;
            }
            set
            {
                SetPropertyValue(ref blindPositionEnabled, value, nameof(BlindPositionEnabled));
            }
        }

        public BLBaseGUID BlindPosition
        {
            get
            {
                return blindPosition;
            }
            set
            {
                // The follow-up runs only when SetPropertyValue reports a change, so setting the
                // same position again does not recompute ButtonBlind or the ante.
                if (SetPropertyValue(ref blindPosition, value, nameof(BlindPosition)))
                {
                    OnBlindPositionChanged();
                }
            }
        }
        public decimal LowBuyIn
        {
            get
            {
                return lowBuyIn;
            }
            set
            {
                // The minimum buy-in feeds the high buy-in comparison, and the low-stake check is
                // rerun alongside it.
                if(SetPropertyValue(ref lowBuyIn, value, nameof(LowBuyIn)))
                {
                    Validate(nameof(HighBuyIn));
                    Validate(nameof(LowStakes));
                }
            }
        }
        public decimal HighBuyIn
        {
            get
            {
                return highBuyIn;
            }
            set
            {
                if (SetPropertyValue(ref highBuyIn, value, nameof(HighBuyIn)))
                {
                    Validate(nameof(LowBuyIn));
                }
            }
        }
        public bool IsLimitedGame
        {
            get
            {
                return isLimitedGame;
            }
            set
            {
                SetPropertyValue(ref isLimitedGame, value, nameof(IsLimitedGame));
            }
        }
        public bool ButtonBlind
        {
            get
            {
                return buttonBlind;
            }
            set
            {
                // The button blind flag switches which stake rule and which buy-in rule apply in
                // ValidateProperty, so both are rechecked.
                if(SetPropertyValue(ref buttonBlind, value, nameof(ButtonBlind)))
                {
                    Validate(nameof(HighStake));
                    Validate(nameof(LowBuyIn));
                }
            }
        }
        public ObservableCollection<GuidItemViewModel> BlindPositionList
        {
            get
            {
                return blindPositionList;
            }
            set
            {
                SetPropertyValue(ref blindPositionList, value, nameof(BlindPositionList));
            }
        }
        public bool IsTurkishPoker
        {
            get
            {
                return isTurkishPoker;
            }
            set
            {
                // Turkish poker switches off the positive low-stake rule, so LowStakes is
                // revalidated when the game type changes.
                if(SetPropertyValue(ref isTurkishPoker, value, nameof(IsTurkishPoker)))
                {
                    Validate(nameof(LowStakes));
                }
            }
        }

        public bool IsTeenPatti
        {
            get
            {
                return isTeenPatti;
            }
            set
            {
                // Teen Patti also switches off the positive low-stake rule and changes the buy-in
                // rule to one based on the boot amount.
                if(SetPropertyValue(ref isTeenPatti, value, nameof(IsTeenPatti)))
                {
                    Validate(nameof(LowStakes));
                }
            }
        }

        public decimal BootAmount
        {
            get
            {
                return bootAmount;
            }
            set
            {
                // Unlike the other setters, LowBuyIn is revalidated on every assignment. For Teen
                // Patti, the minimum buy-in must be at least twice the boot.
                SetPropertyValue(ref bootAmount, value, nameof(BootAmount));
                Validate(nameof(LowBuyIn));
            }
        }

        public decimal LowStakes
        {
            get
            {
                return lowStakes;
            }
            set
            {
                if(SetPropertyValue(ref lowStakes, value, nameof(LowStakes)))
                {
                    // The ante is computed from the low stake before the high stake is
                    // auto-filled. If HighStake then changes, its own setter runs the button-blind
                    // ante path, which applies only when ButtonBlind is true, so the two ante
                    // updates never both apply.
                    UpdateAnteByLowStake();
                    // Fills in an empty high stake. For example, setting LowStakes to 5 while
                    // HighStake is 0 makes HighStake 10. The HighStake setter then sees LowStakes
                    // is non-zero and leaves it alone, which ends the chain.
                    UpdateHighStakes();

                    Validate(nameof(LowBuyIn));
                    Validate(nameof(HighStake));
                }
            }
        }

        public decimal HighStake
        {
            get
            {
                return highStake;
            }
            set
            {
                if(SetPropertyValue(ref highStake, value, nameof(HighStake)))
                {
                    // With button blind, the ante follows the high stake. UpdateLowStakes then
                    // fills an empty low stake: setting HighStake to 10 while LowStakes is 0 gives
                    // LowStakes 5.
                    UpdateAnteByHighStake();
                    UpdateLowStakes();

                    Validate(nameof(LowStakes));
                    Validate(nameof(LowBuyIn));
                }
            }
        }
        public PokerTableGameSpeedViewModel PokerChineseTableGameSpeedViewModel
        {
            get
            {
                return pokerChineseTableGameSpeedViewModel;
            }
            set
            {
                SetPropertyValue(ref pokerChineseTableGameSpeedViewModel, value, nameof(PokerChineseTableGameSpeedViewModel));
            }
        }
        public ObservableCollection<int> MaxEntryList
        {
            get
            {
                return maxEntryList;
            }
            set
            {
                SetPropertyValue(ref maxEntryList, value, nameof(MaxEntryList));
            }
        }
        public int SelectedMaxEntry
        {
            get
            {
                return selectedMaxEntry;
            }
            set
            {
                SetPropertyValue(ref selectedMaxEntry, value, nameof(SelectedMaxEntry));
            }
        }

        public override void SetViewMode()
        {
            base.SetViewMode();
            // View mode makes every child option read-only, including the Teen Patti maximum
            // settings, on top of what the base view mode does.
            straddleViewModel.IsReadOnly = true;
            reStraddleViewModel.IsReadOnly = true;
            runItTwiceViewModel.IsReadOnly = true;
            anteViewModel.IsReadOnly = true;
            bombPotViewModel.IsReadOnly = true;
            TeenPattiSettingMaximum.IsReadOnly = true;
            flipoutViewModel.IsReadOnly = true;
            allInOrFoldViewModel.IsReadOnly = true;
        }

        public override void SetBoostMode()
        {
            // Boost tables hide the straddle and restraddle options, mark the table for the Boost
            // attribute, and fill the max-entry list. SetDefault applies the default max entry
            // only if this has already run.
            base.SetBoostMode();
            straddleViewModel.OptionVisible = false;
            reStraddleViewModel.OptionVisible = false;
            isBoostMode = true;
            InitMaxEntities();
        }

        private void UpdateLowStakes()
        {
            // Only an unset low stake of 0 is derived. HighStake divided by 2 keeps decimal
            // precision, so a high stake of 5 gives 2.5.
            if(LowStakes == 0m)
            {
                LowStakes = HighStake / 2;
            }
        }

        private void UpdateHighStakes()
        {
            if(HighStake == 0m)
            {
                HighStake = LowStakes * 2;
            }
        }

        private void UpdateAnteByLowStake()
        {
            // The default ante from the service replaces whatever ante the user entered, but only
            // when an ante is required and the table is not button blind.
            if(isAnteRequired && !ButtonBlind)
            {
                anteViewModel.Ante = service.CalcDefaultAnte(selectedGame, LowStakes);
            }
        }
        
        private void OnBlindPositionChanged()
        {
            // ButtonBlind must be updated first, because UpdateIsAnteRequired and
            // UpdateAnteByHighStake both read it.
            ButtonBlind = BlindPosition.Equals(blindPositionService.BlindPositionTypes.Button);
            UpdateIsAnteRequired();
            UpdateAnteByHighStake();
        }

        private void UpdateIsAnteRequired()
        {
            if(selectedGame == null)
            {
                return;
            }     
            
            var anteGuid = service.GamesConfigOptions.AnteRequired;
            // An ante is required if the selected game's options include the AnteRequired option
            // GUID, or if a button blind position is both enabled and selected.
            isAnteRequired = selectedGame.Options.Contains(anteGuid) || (BlindPositionEnabled && ButtonBlind);

            var isMixedGame = selectedGame.GameType.Equals(service.ClubGameTypes.Mixed);
            // Other view models learn through the messenger whether an ante is required and
            // whether the game is a mixed game.
            messenger.Send(new AnteOptionRequiredMessage(isAnteRequired, isMixedGame));
        }

        private void UpdateAnteByHighStake()
        {
            if(ButtonBlind)
            {
                // For button blind tables the ante equals the high stake. For example, a high
                // stake of 20 sets the ante to 20.
                anteViewModel.Ante = HighStake;
            }
        }

        private void InitMaxEntities()
        {
            List<int> entityList = new List<int>();
            // Both ends are included, so the list has ten entries, 1 through 10.
            for (int index = FROM_MAX_ENTRY; index <= TO_MAX_ENTRY; index++)
            {
                entityList.Add(index);
            }
            MaxEntryList = new ObservableCollection<int>(entityList);
        }

        public override void SetEditMode()
        {
            // Edit mode is passed only to these five option view models.
            straddleViewModel.SetEditMode(true);
            reStraddleViewModel.SetEditMode(true);
            runItTwiceViewModel.SetEditMode(true);
            flipoutViewModel.SetEditMode(true);
            allInOrFoldViewModel.SetEditMode(true);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableSetting)
        {
            base.SetSettings(pokerTableSetting);

            // Run-it-three-times is read first because it also implies the run-it-twice checkbox
            // below.
            bool isRunItThreeTimes = pokerTableSetting.PokerTableAttributes.Contains(PokerTableAttribute.RunItThreeTimes);

            bool isRestraddle = pokerTableSetting.PokerTableAttributes.Contains(PokerTableAttribute.StraddleRestraddle);

            flipoutViewModel.OptionChecked = pokerTableSetting.PokerTableAttributes.Contains(PokerTableAttribute.Flipout);

            allInOrFoldViewModel.OptionChecked = pokerTableSetting.PokerTableAttributes.Contains(PokerTableAttribute.AllInOrFold);

            // Restraddle takes precedence. When both Straddle and StraddleRestraddle are stored,
            // only the restraddle box is checked, and GetPokerTableAttributes writes both
            // attributes back again.
            straddleViewModel.OptionChecked = pokerTableSetting.PokerTableAttributes.Contains(PokerTableAttribute.Straddle) && (!isRestraddle);
            reStraddleViewModel.OptionChecked = isRestraddle;

            runItTwiceViewModel.OptionChecked = pokerTableSetting.PokerTableAttributes.Contains(PokerTableAttribute.RunItTwice) || isRunItThreeTimes;
            runItTwiceViewModel.RunItThreeTimes = isRunItThreeTimes;

            PokerChineseTableGameSpeedViewModel.SetSettings(pokerTableSetting);

            BLDecimalRange buyIn = pokerTableSetting.BuyIn;
            if(buyIn != null)
            {
                // A missing bound in the stored range becomes 0. For HighBuyIn, 0 then means no
                // upper limit in Save and in validation.
                LowBuyIn = buyIn.From.GetValueOrDefault();
                HighBuyIn = buyIn.To.GetValueOrDefault();
            }
            SelectedMaxEntry = pokerTableSetting.MaxEntryPerPlayer;

            // The blind position is applied before the stakes, so ButtonBlind is already known
            // when the stake setters pick which ante rule to run.
            BlindPosition = pokerTableSetting.BlindPosition;

            BLDecimalRange stake = pokerTableSetting.Stake;
            if(stake != null)
            {
                LowStakes = stake.From.GetValueOrDefault();
                HighStake = stake.To.GetValueOrDefault();
            }        

            // A stored ante greater than 0 overrides any ante computed by the stake setters above,
            // so this step must stay after them.
            if(pokerTableSetting.Ante > 0)
            {
                anteViewModel.OptionChecked = true;
                anteViewModel.Ante = pokerTableSetting.Ante;
            }

            if (pokerTableSetting.BombPotSettings != null)
            {
                bombPotViewModel.OptionChecked = true;
                bombPotViewModel.SetSettings(pokerTableSetting.BombPotSettings);
            }

            TeenPattiSettingMaximum.SetSettings(pokerTableSetting.TeenPattiGameParams);
            // BootAmount is assigned after the Teen Patti settings are loaded, and assigning it
            // revalidates the minimum buy-in.
            BootAmount = pokerTableSetting.TeenPattiGameParams.BootAmount;
        }

        public override IReadOnlyList<PokerTableAttribute> GetPokerTableAttributes()
        {
            List<PokerTableAttribute> result = new List<PokerTableAttribute>();
            // A checked restraddle always adds Straddle as well, so the stored set keeps the plain
            // straddle attribute alongside StraddleRestraddle.
            if (straddleViewModel.OptionChecked || reStraddleViewModel.OptionChecked)
            {
                result.Add(PokerTableAttribute.Straddle);
            }
            if (reStraddleViewModel.OptionChecked)
            {
                result.Add(PokerTableAttribute.StraddleRestraddle);
            }
            if (flipoutViewModel.OptionChecked)
            {
                result.Add(PokerTableAttribute.Flipout);
            }
            if (allInOrFoldViewModel.OptionChecked)
            {
                result.Add(PokerTableAttribute.AllInOrFold);
            }
            // The run-it flags are written only when the option itself is checked. Twice and three
            // times are checked separately, so both can be added.
            if (runItTwiceViewModel.OptionChecked)
            {
                if (runItTwiceViewModel.RunItTwice)
                {
                    result.Add(PokerTableAttribute.RunItTwice);
                }
                if (runItTwiceViewModel.RunItThreeTimes)
                {
                    result.Add(PokerTableAttribute.RunItThreeTimes);
                }
            }
            if (isBoostMode)
            {
                result.Add(PokerTableAttribute.Boost);
            }
            if (ButtonBlind)
            {
                result.Add(PokerTableAttribute.ButtonBlind);
            }
            return result;
        }

        public override void Save(PokerTableGroupSetting pokerTableSetting)
        {
            base.Save(pokerTableSetting);
            PokerChineseTableGameSpeedViewModel.Save(pokerTableSetting);

            pokerTableSetting.BlindPosition = BlindPosition;

            // The max entry is saved only for boost tables. Other tables keep whatever value the
            // setting already had.
            if(isBoostMode)
            {
                pokerTableSetting.MaxEntryPerPlayer = SelectedMaxEntry;
            }

            // Turkish poker stores no stake range. A button blind stores only the upper bound, and
            // every other table stores both bounds.
            if (IsTurkishPoker)
            {
                pokerTableSetting.Stake = null;
            }
            else if(ButtonBlind)
            {
                pokerTableSetting.Stake = new BLDecimalRange(null, HighStake);
            }
            else
            {
                pokerTableSetting.Stake = new BLDecimalRange(LowStakes, HighStake);
            }

            // An unchecked ante is saved as zero, and the all-mixed-games flag is kept only while
            // the ante option is checked.
            pokerTableSetting.Ante = anteViewModel.OptionChecked ? anteViewModel.Ante : decimal.Zero;
            pokerTableSetting.BombPotSettings = bombPotViewModel.GetBombPotSettings();
            pokerTableSetting.AnteForAllMixedGames = anteViewModel.OptionChecked && anteViewModel.AnteForAllMixedGames;

            // The upper buy-in is left open for limited games or a 0 high buy-in. For example,
            // LowBuyIn 100 with HighBuyIn 0 is saved as the range 100 to null.
            pokerTableSetting.BuyIn = new BLDecimalRange(LowBuyIn, !IsLimitedGame && HighBuyIn != 0m ? HighBuyIn : (decimal?)null);
            // The game speed values are given in seconds and are converted through double into
            // TimeSpan values.
            pokerTableSetting.ActionTimeout = TimeSpan.FromSeconds((double)PokerChineseTableGameSpeedViewModel.ActionTimeOutInSeconds);
            pokerTableSetting.InitialTimeBank = TimeSpan.FromSeconds((double)PokerChineseTableGameSpeedViewModel.TimeBankInSeconds);
            pokerTableSetting.AdditionalTimeBank = TimeSpan.FromSeconds((double)PokerChineseTableGameSpeedViewModel.AdditionalTimeBankInSeconds);
            // The Teen Patti parameters object is replaced first, and the boot amount is then
            // written onto the new object; in the reverse order the boot amount would not end up
            // on the saved object.
            pokerTableSetting.TeenPattiGameParams = TeenPattiSettingMaximum.GetSettings();
            pokerTableSetting.TeenPattiGameParams.BootAmount = BootAmount;
        }

        /// <summary>
        /// Errors are yielded lazily for the named property, so one property can produce more than
        /// one error, or none.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(LowStakes))
            {
                // The low stake must be positive only for ordinary blind games, not for Turkish
                // poker, button blind tables or Teen Patti.
                if (!IsTurkishPoker && !ButtonBlind && !IsTeenPatti)
                {
                    if (LowStakes <= 0m)
                    {
                        yield return new ValidationError(Resources.LOW_STAKE_CANT_BE_NEGATIVE, false);
                    }
                }
            }
            if (propertyName == nameof(HighStake))
            {
                if(IsTurkishPoker == false)
                {
                    // Without a button blind the high stake may not be below the low stake. With a
                    // button blind, where only the high stake is saved, it must be greater than 0.
                    if(ButtonBlind == false && LowStakes > HighStake)
                    {
                        yield return new ValidationError(Resources.HIGH_STAKE_CANT_BE_LESS_THAN_LOW_STAKE, false);
                    }
                    if(ButtonBlind == true && HighStake <= 0m)
                    {
                        yield return new ValidationError("High stake must be greater than 0", false);
                    }
                }              
            }
            if (propertyName == nameof(LowBuyIn))
            {
                // The branches are checked in order, and the first that matches decides which
                // floor the minimum buy-in is compared against. Turkish poker uses the ante,
                // button blind uses the high stake, and other non-Teen Patti games use the low
                // stake.
                if(IsTurkishPoker)
                {
                    if(LowBuyIn < anteViewModel.Ante)
                    {
                        yield return new ValidationError(Resources.MIN_BUYIN_MUST_BE_NOT_LESS_THAN_ANTE, false);
                    }
                }
                else if(ButtonBlind)
                {
                    if(LowBuyIn < HighStake)
                    {
                        yield return new ValidationError("Min buy-in must be greater than or equal to High stake", false);
                    }
                }
                else if(LowBuyIn < LowStakes && !IsTeenPatti)
                {
                    yield return new ValidationError(Resources.MIN_BUYIN_MUST_BE_NOT_LESS_THAN_LOW_STAKE, false);
                }
                else if (LowBuyIn < 2 * BootAmount && IsTeenPatti)
                {
                    yield return new ValidationError("The Buy-in must be two times greater than or equal to the Boot amount", false);
                }
            }
            if (propertyName == nameof(HighBuyIn))
            {
                // A high buy-in of 0, or any limited game, means no upper bound, so the comparison
                // is skipped.
                if (!IsLimitedGame && HighBuyIn != 0m && LowBuyIn > HighBuyIn)
                {
                    yield return new ValidationError(Resources.MAX_BUYIN_MUST_BE_NOT_LESS_MAX_BUIYIN, false);
                }
            }
            if (propertyName == nameof(BootAmount))
            {
                if (IsTeenPatti)
                {
                    // A boot amount is mandatory only for Teen Patti.
                    if (BootAmount == 0)
                    {
                        yield return new ValidationError("Boot amount required", false);
                    }
                }
            }
        }

        /// <summary>
        /// Rechecks both buy-in bounds after a game change, because the game type flags change
        /// which rules apply.
        /// </summary>
        private void ValidateBuyIn()
        {
            Validate(nameof(LowBuyIn));
            Validate(nameof(HighBuyIn));
        }

        public override void SetDefault()
        {
            base.SetDefault();
            // The default max entry of 4 is applied only when boost mode was set before this call.
            if(isBoostMode)
            {
                SelectedMaxEntry = DEFAULT_MAX_ENTRY;
            }
            PokerChineseTableGameSpeedViewModel.SetDefault();

            // Resetting to the small and big blind position clears ButtonBlind through
            // OnBlindPositionChanged.
            BlindPosition = blindPositionService.BlindPositionTypes.SmallBig;
            TeenPattiSettingMaximum.SetDefault();
        }

        public void GameChanged(string gameName, BLBaseClubGame pokerGame, BLBaseGUID gameType)
        {
            // The cast throws if the game is not a BLPokerGame. The game is stored before
            // UpdateIsAnteRequired, which reads it.
            selectedGame = (BLPokerGame)pokerGame;
             IsLimitedGame = service.LimitGameNames.Contains(gameName);
            var clubGameTypes = service.ClubGameTypes;
            // These flags are set before the buy-in is revalidated, because they pick which buy-in
            // rule applies.
            IsTurkishPoker = gameType.Equals(clubGameTypes.Turkish);
            IsTeenPatti = gameType.Equals(clubGameTypes.TeenPatti);
            BlindPositionEnabled = blindPositionService.BlindPositionGameNames.Contains(gameName);
            // Games without a selectable blind position are forced back to the small and big
            // blinds, which also turns off a button blind left over from an earlier game.
            if(!BlindPositionEnabled)
            {
                BlindPosition = blindPositionService.BlindPositionTypes.SmallBig;
            }
            // The ante requirement is recomputed even when the blind position did not change,
            // because it depends on the new game's options.
            UpdateIsAnteRequired();
            ValidateBuyIn();
        }
        private void OpenBlindPositionDocLink()
        {
            // Opens the button blind documentation page using the service's documentation base
            // URL.
            WebDocPages.DOCS_URL_POKER_TABLES_BUTTON_BLIND_START.Open(service.WebDocPageUrl);
        }
    }
}
