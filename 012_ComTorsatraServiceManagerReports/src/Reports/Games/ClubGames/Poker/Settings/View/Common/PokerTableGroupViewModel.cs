/*
 * Coordinates the poker table group window. It gathers the game, options, creation, general and
 * restrictions child view models and drives them through the same steps in a fixed order: preset,
 * then defaults, then stored settings, then a mode. One of Create, Clone, View or Edit starts a
 * session; each picks boost or non-boost games on the shared GameService, sets the GameViewModel
 * meta type and builds the caption. Save collects the children's data into one
 * PokerTableGroupSetting and sends it through PokerTableGroupService. The tableSettingId field
 * decides whether that setting carries an existing Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BombPot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Additional;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Creation;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
    /// <summary>
    /// The async entry points are async void, so callers cannot await them. Failures are reported
    /// through MessageHelper.ProcessError inside each one instead of being thrown.
    /// </summary>
    internal class PokerTableGroupViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly GameService gameService;
        private readonly PokerTableGroupService pokerTableGroupService;
        private string caption;
        private bool isBoostMode;
        /// <summary>
        /// Set only by Edit to the loaded setting's Id. Clone and View clear it. Save copies it
        /// into the outgoing setting, so only an edit keeps the original Id.
        /// </summary>
        private BLBaseGUID tableSettingId;

        /// <summary>
        /// Most option view models are not injected but taken from GameViewModel or
        /// RestrictionsViewModel, so bindings here reach the same instances that those parents
        /// manage.
        /// </summary>
        public PokerTableGroupViewModel(
            IMessenger messenger,
            PokerTableGroupService pokerTableGroupService,
            GameService gameService,
            BadBeatJackpotAdditionalViewModel badBeatJackpotViewModel,
            GameViewModel gameViewModel,
            RestrictionsViewModel restrictionsViewModel,
            GeneralViewModel generalViewModel,
            AnonymousAdditionalViewModel anonymousViewModel,
            DisconnectionAdditionalViewModel disconnectionViewModel,
            OptionsViewModel optionsViewModel,
            CreationViewModel creationViewModel,
            AllInCashoutAdditionalViewModel allInCashoutViewModel)
        {
            // Loading stays on until SetPreset runs. If a session is never opened, for example
            // because the load failed, the window remains in the loading state.
            IsLoading = true;
            
            // Any OpenWebDocPageMessage on the shared messenger is handled here, so a child can
            // request help pages without knowing the base URL.
            messenger.Register<OpenWebDocPageMessage>(this, OpenWebDocPage);

            this.pokerTableGroupService = pokerTableGroupService;
            this.gameService = gameService;

            AnonymousViewModel = anonymousViewModel;
            DisconnectionViewModel = disconnectionViewModel;
            BadBeatJackpotViewModel = badBeatJackpotViewModel;
            RestrictionsViewModel = restrictionsViewModel;
            GeneralViewModel = generalViewModel;
            AnteViewModel = gameViewModel.AnteViewModel;
            BombPotViewModel = gameViewModel.BombPotViewModel;
            GameViewModel = gameViewModel;
            StraddleViewModel = gameViewModel.StraddleViewModel;
            RestraddleViewModel = gameViewModel.ReStraddleViewModel;
            RunItTwiceViewModel = gameViewModel.RunItTwiceViewModel;
            CapViewModel = gameViewModel.CapViewModel;
            FlipoutViewModel = gameViewModel.FlipoutViewModel;
            AllInOrFoldViewModel = gameViewModel.AllInOrFoldViewModel;
            PasswordViewModel = restrictionsViewModel.PasswordViewModel;
            OptionsViewModel = optionsViewModel;
            CreationViewModel = creationViewModel;
            AllInCashoutViewModel = allInCashoutViewModel;

            OpenHelpCommand = new DelegateCommand(OpenHelp);
        }

        public ICommand OpenHelpCommand { get; }

        public AnteAdditionalViewModel AnteViewModel { get; }

        public BombPotViewModel BombPotViewModel { get; }

        public CapAdditionalViewModel CapViewModel { get; }
        public StraddleAdditionalViewModel StraddleViewModel { get; }

        public RestraddleAdditionalViewModel RestraddleViewModel { get; }

        public FlipoutViewModel FlipoutViewModel { get; }

        public AllInOrFoldViewModel AllInOrFoldViewModel { get; }

        public RunItTwiceAdditionalViewModel RunItTwiceViewModel { get; }

        public BadBeatJackpotAdditionalViewModel BadBeatJackpotViewModel { get; }

        public AnonymousAdditionalViewModel AnonymousViewModel { get; }

        /// <summary>
        /// Unlike the other child view models, this property has a setter, so it can be replaced
        /// after construction.
        /// </summary>
        public AllInCashoutAdditionalViewModel AllInCashoutViewModel { get; set; }

        public PasswordAdditionalViewModel PasswordViewModel { get; }

        public DisconnectionAdditionalViewModel DisconnectionViewModel { get; }

        public OptionsViewModel OptionsViewModel { get; }

        public CreationViewModel CreationViewModel { get; }

        public GameViewModel GameViewModel { get; }

        public GeneralViewModel GeneralViewModel { get; }

        public RestrictionsViewModel RestrictionsViewModel { get; }

        public string Caption
        {
            get => caption;
            set => SetPropertyValue(ref caption, value);
        }

        /// <summary>
        /// Raised by SetBoostMode when a boost pool is created or opened. It is never reset to
        /// false here.
        /// </summary>
        public bool IsBoostMode
        {
            get => isBoostMode;
            set => SetPropertyValue(ref isBoostMode, value);
        }

        /// <summary>
        /// The message supplies the page, and the base URL comes from the current GameService. That
        /// URL can therefore change once the boost or non-boost games service is chosen.
        /// </summary>
        private void OpenWebDocPage(OpenWebDocPageMessage message)
        {
            message.Page.Open(gameService.WebDocPageUrl);
        }

        /// <summary>
        /// Only the game view model is loaded here, and loading is turned back on before that
        /// await.
        /// </summary>
        public async Task Load()
        {
            IsLoading = true;
            await GameViewModel.Load();
        }

        /// <summary>
        /// This is the only place that clears IsLoading, so the window leaves its loading state
        /// once presets are applied. Presets are pushed to the five children in the same order as
        /// in the other fan-out methods.
        /// </summary>
        private void SetPreset(PokerTableGroupPresets presets)
        {
            IsLoading = false;
            OptionsViewModel.SetPreset(presets);
            CreationViewModel.SetPreset(presets);
            GameViewModel.SetPreset(presets);
            GeneralViewModel.SetPreset(presets);
            RestrictionsViewModel.SetPreset(presets);
        }

        /// <summary>
        /// Runs after SetPreset, so defaults can depend on the preset lists. When a stored setting
        /// is opened, SetSettings then runs after it and overwrites the defaults.
        /// </summary>
        private void SetDefault()
        {
            OptionsViewModel.SetDefault();
            CreationViewModel.SetDefault();
            GameViewModel.SetDefault();
            GeneralViewModel.SetDefault();
            RestrictionsViewModel.SetDefault();
        }

        /// <summary>
        /// Copies the stored setting into each child. It is called last in Open, so stored values
        /// win over defaults.
        /// </summary>
        private void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            OptionsViewModel.SetSettings(pokerTableGroupSetting);
            CreationViewModel.SetSettings(pokerTableGroupSetting);
            GameViewModel.SetSettings(pokerTableGroupSetting);
            GeneralViewModel.SetSettings(pokerTableGroupSetting);
            RestrictionsViewModel.SetSettings(pokerTableGroupSetting);
        }

        /// <summary>
        /// Nothing is built or sent unless at least one language name is filled in. In that case
        /// the user sees an error and SaveEnabled is left unchanged.
        /// </summary>
        protected override async Task Save()
        {
            if (!GeneralViewModel.Names.IsFilledAtLeastOneLanguage)
            {
                MessageHelper.ShowErrorMessage("Please fill name for at least one language.");
                return;
            }

            // The setting is created from the localized names. Table attributes are then merged
            // from the game and options children, game first, and set once as a single list.
            PokerTableGroupSetting pokerTableGroupSetting = new PokerTableGroupSetting(GeneralViewModel.Names.GetContent());

            List<PokerTableAttribute> pokerTableAttributes = new List<PokerTableAttribute>();
            pokerTableAttributes.AddRange(GameViewModel.GetPokerTableAttributes());
            pokerTableAttributes.AddRange(OptionsViewModel.GetPokerTableAttributes());
            pokerTableGroupSetting.SetPokerTableAttributes(pokerTableAttributes);

            // Each child writes its own part into the same setting object. The Id is assigned
            // after all children, so no child's Save can overwrite it.
            GameViewModel.Save(pokerTableGroupSetting);
            OptionsViewModel.Save(pokerTableGroupSetting);
            CreationViewModel.Save(pokerTableGroupSetting);
            GeneralViewModel.Save(pokerTableGroupSetting);
            RestrictionsViewModel.Save(pokerTableGroupSetting);

            pokerTableGroupSetting.Id = tableSettingId;

            // Saving is disabled before the awaited service call, which blocks a second save while
            // the first is in flight. OnSave receives the service result.
            SaveEnabled = false;
            OnSave(await pokerTableGroupService.Save(pokerTableGroupSetting));
        }
        
        /// <summary>
        /// Switches each child to edit mode. Unlike SetViewMode, this does not change IsReadOnly.
        /// </summary>
        private void SetEditMode()
        {
            OptionsViewModel.SetEditMode();
            CreationViewModel.SetEditMode();
            GameViewModel.SetEditMode();
            GeneralViewModel.SetEditMode();
            RestrictionsViewModel.SetEditMode();
        }

        /// <summary>
        /// IsReadOnly is set on this view model before each child switches to view mode.
        /// </summary>
        private void SetViewMode()
        {
            IsReadOnly = true;

            OptionsViewModel.SetViewMode();
            CreationViewModel.SetViewMode();
            GameViewModel.SetViewMode();
            GeneralViewModel.SetViewMode();
            RestrictionsViewModel.SetViewMode();
        }

        /// <summary>
        /// OptionsViewModel is not switched to boost mode. Only the creation, game, general and
        /// restrictions children are.
        /// </summary>
        private void SetBoostMode()
        {
            IsBoostMode = true;

            CreationViewModel.SetBoostMode();
            GameViewModel.SetBoostMode();
            GeneralViewModel.SetBoostMode();
            RestrictionsViewModel.SetBoostMode();
        }

        /// <summary>
        /// Opens the table creation rules page under the current games service URL.
        /// </summary>
        private void OpenHelp()
        {
            WebDocPages.DOCS_URL_TABLE_CREATION_RULES.Open(gameService.WebDocPageUrl);
        }

        /// <summary>
        /// Example caption: isBoostMode true gives "Create poker boost pool", and false gives
        /// "Create poker table". The games service is chosen before InitGameViewModelParameters so
        /// that the game parameters come from the matching service.
        /// </summary>
        public async void Create(bool isBoostMode)
        {
            StringBuilder captionBuilder = new StringBuilder("Create poker");
            captionBuilder.Append(isBoostMode ? " boost pool" : " table");
            Caption = captionBuilder.ToString();

            // Create always uses GameMetaType.Poker through the parameterless init and never looks
            // up a game name.
            if (isBoostMode)
            {
                gameService.SetBoostPokerGamesService();
                InitGameViewModelParameters();
                SetBoostMode();
            }
            else
            {
                gameService.SetChinesePokerGamesService();
                InitGameViewModelParameters();
            }

            // Only the preset load and the defaults are inside the try. The caption and game setup
            // above run even if loading the preset then fails.
            try
            {
                SetPreset(await pokerTableGroupService.LoadPreset());
                SetDefault();
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// Loads the source setting and the normal preset, then opens it as a new table group.
        /// Clearing tableSettingId means the saved copy does not carry the source Id.
        /// </summary>
        public async void Clone(BLBaseGUID tableSettingId)
        {
            try
            {
                CallResult<PokerTableGroupSetting> tableGroupSetting = await pokerTableGroupService.GetPokerTableGroupById(tableSettingId);
                // When the lookup reports not loaded, the method returns silently, and IsLoading
                // stays as it was.
                if (!tableGroupSetting.IsLoaded)
                {
                    return;
                }

                PokerTableGroupPresets preset = await pokerTableGroupService.LoadPreset();
                PokerTableGroupSetting setting = tableGroupSetting.Value;
                string caption = "Clone poker";
                this.tableSettingId = null;
                // Passing true selects the clone branch in Open, but only for non-boost settings.
                // A boost setting is initialised the same way as in Edit or View.
                Open(setting, preset, caption, true);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }
        /// <summary>
        /// Opens a stored setting read-only. It uses a view preset built from the setting itself
        /// instead of the general preset.
        /// </summary>
        public async void View(BLBaseGUID tableSettingId)
        {
            try
            {
                CallResult<PokerTableGroupSetting> tableGroupSetting = await pokerTableGroupService.GetPokerTableGroupById(tableSettingId);
                if (!tableGroupSetting.IsLoaded)
                {
                    return;
                }

                PokerTableGroupSetting setting = tableGroupSetting.Value;

                PokerTableGroupPresets viewPreset = await pokerTableGroupService.LoadViewPreset(setting);
                string caption = "View poker";
                this.tableSettingId = null;
                Open(setting, viewPreset, caption);
                // Runs after Open, so the view mode is applied on top of the presets, defaults and
                // settings that Open has just set.
                SetViewMode();
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }
        
        /// <summary>
        /// Opens a stored setting for change. Keeping its Id here makes Save send the same Id back.
        /// </summary>
        public async void Edit(BLBaseGUID tableSettingId)
        {
            try
            {
                CallResult<PokerTableGroupSetting> tableGroupSetting = await pokerTableGroupService.GetPokerTableGroupById(tableSettingId);
                if (!tableGroupSetting.IsLoaded)
                {
                    return;
                }

                PokerTableGroupPresets preset = await pokerTableGroupService.LoadPreset();
                PokerTableGroupSetting setting = tableGroupSetting.Value;
                string caption = "Edit poker";
                this.tableSettingId = setting.Id;
                Open(setting, preset, caption);
                // Edit mode is applied only after Open has loaded all values into the children.
                SetEditMode();
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// Shared by Clone, View and Edit. The Boost attribute in the stored setting, not any
        /// caller flag, decides between boost pool and table mode. For example, "Edit poker"
        /// becomes "Edit poker boost pool" or "Edit poker table".
        /// </summary>
        private void Open(PokerTableGroupSetting setting, PokerTableGroupPresets preset, string caption, bool isCloneMode = false)
        {
            StringBuilder captionBuilder = new StringBuilder(caption);

            // Boost settings always go through InitGameViewModelParameters(setting) and
            // SetBoostMode, whatever isCloneMode is.
            if (setting.PokerTableAttributes.Contains(PokerTableAttribute.Boost))
            {
                gameService.SetBoostPokerGamesService();
                InitGameViewModelParameters(setting);
                SetBoostMode();
                captionBuilder.Append(" boost pool");
            }
            else
            {
                captionBuilder.Append(" table");
                gameService.SetChinesePokerGamesService();
                // A clone calls InitGameParameters, while view and edit call
                // InitSelectedGameParameters. Both set the meta type from the setting's game name.
                if (isCloneMode)
                {
                    InitGameViewModelParametersForCloneMode(setting);
                }
                else
                {
                    InitGameViewModelParameters(setting);
                }
            }

            // The caption is set before the children are filled, so the title is in place even if
            // a later step throws.
            Caption = captionBuilder.ToString();

            // The order matters: SetPreset clears IsLoading and supplies presets, SetDefault
            // resets the values, and SetSettings then overwrites them with the stored data.
            SetPreset(preset);
            SetDefault();
            SetSettings(setting);
        }

        /// <summary>
        /// Used by Create, where there is no stored game to derive from, so the meta type is fixed
        /// to Poker.
        /// </summary>
        private void InitGameViewModelParameters()
        {
            GameViewModel.GameMetaType = GameMetaType.Poker;
            GameViewModel.InitGameParameters();
        }

        /// <summary>
        /// The meta type is set before the init call, so the game parameters are built for the
        /// stored game's meta type.
        /// </summary>
        private void InitGameViewModelParametersForCloneMode(PokerTableGroupSetting setting)
        {
            GameViewModel.GameMetaType = GetGameMetaType(setting.GameName);
            GameViewModel.InitGameParameters();
        }

        /// <summary>
        /// The meta type is set first, then the parameters for the selected game are initialised.
        /// </summary>
        private void InitGameViewModelParameters(PokerTableGroupSetting setting)
        {
            GameViewModel.GameMetaType = GetGameMetaType(setting.GameName);
            GameViewModel.InitSelectedGameParameters();
        }

        /// <summary>
        /// The game is looked up by name through the current GamesFinder, so the games service must
        /// be chosen before this runs, as Open does. Only Poker and ChinesePoker pass through
        /// unchanged.
        /// </summary>
        private GameMetaType GetGameMetaType(string gameName)
        {
            GameMetaType gameMetaType = gameService.GamesFinder.GetGame(gameName).GameMetaType;
            switch (gameMetaType)
            {
                case GameMetaType.Poker:
                    return GameMetaType.Poker;
                case GameMetaType.ChinesePoker:
                    return GameMetaType.ChinesePoker;
                // Any other meta type throws. Because every public caller wraps this in try/catch,
                // the error reaches MessageHelper.ProcessError and the opening stops before
                // presets and settings are applied.
                default:
                    throw new TorsatraException($"Unsupported game meta type: {gameMetaType}");
            }
        }
    }
}
