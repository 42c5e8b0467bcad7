/*
 * Backs one tab of the casino game appearance editor: it holds the tab's ordered list of game view
 * models, its multi-language header and the user's current selection, and turns them back into a
 * GameClientAppearancesGamesList on request. The three static factories build a blank tab, a tab
 * loaded from saved settings, or a table banners tab. All three go through the base constructor
 * that creates the collections and commands. Inserting opens a modal game picker and fetches the
 * chosen games from the repository, editing opens a modeless settings window, and deleting asks
 * for confirmation first. Every change to SelectedItems re-evaluates whether the three commands
 * can run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    internal class TabSettingsViewModel : BaseValidateViewModel
    {
        private readonly CasinoGameAppearancesRepository gameAppearancesRepository;
        private readonly GameSettingsViewModelFactory gameSettingsViewModelFactory;

        private ObservableCollection<GameClientAppearanceSettingsViewModel> selectedItems;
        /// <summary>
        /// Server identifier of a tab loaded from saved settings; it stays null for tabs made by
        /// CreateNewTab, and GameClientAppearancesGamesList uses that to pick which constructor to
        /// call.
        /// </summary>
        private readonly BLBaseGUID id;

        public static TabSettingsViewModel CreateNewTab(CasinoGameAppearancesRepository gameAppearancesRepository,
            GameSettingsViewModelFactory factory, SessionContext context)
        {
            // The nested initializer writes into the header object the base constructor already
            // created, giving a blank tab a fixed default-language caption.
            return new TabSettingsViewModel(gameAppearancesRepository, factory, context)
            {
                TabHeaders =
                {
                    DefaultLanguageLocalizedContentViewModel = { Text = "New tab" }
                }
            };
        }

        public static TabSettingsViewModel CreateTab(CasinoGameAppearancesRepository gameAppearancesRepository,
            GameSettingsViewModelFactory factory, SessionContext context, GameClientAppearancesGamesList tabSettings)
        {
            return new TabSettingsViewModel(gameAppearancesRepository, factory, context, tabSettings);
        }

        public static TabSettingsViewModel CreateTableBannersTab(CasinoGameAppearancesRepository gameAppearancesRepository,
            GameSettingsViewModelFactory factory, SessionContext context, GameClientAppearancesGamesList tabSettings)
        {
            // Same as CreateTab, but the flag set afterwards caps insertion (see
            // InsertItemEnabled) and is passed on to the game picker.
            return new TabSettingsViewModel(gameAppearancesRepository, factory, context, tabSettings)
            {
                IsTableBannersTab = true
            };
        }

        /// <summary>
        /// The base constructor runs first, so Games, SelectedItems and TabHeaders already exist
        /// when the saved games and names are loaded into them.
        /// </summary>
        private TabSettingsViewModel(CasinoGameAppearancesRepository gameAppearancesRepository,
            GameSettingsViewModelFactory factory, SessionContext context,
            GameClientAppearancesGamesList tabSettings) : this(gameAppearancesRepository, factory, context)
        {
            var games = tabSettings.Games.Select(game =>
                new GameClientAppearanceSettingsViewModel(game)).ToList();

            AddItems(games);
            // Copies the saved names into a fresh dictionary keyed by language before handing them
            // to the header view model.
            TabHeaders.SetContent(tabSettings.Names
                .ToDictionary(pair => pair.Key, pair => pair.Value));
            id = tabSettings.Id;
        }

        private TabSettingsViewModel(CasinoGameAppearancesRepository gameAppearancesRepository,
            GameSettingsViewModelFactory factory, SessionContext context)
        {
            this.gameAppearancesRepository = gameAppearancesRepository;
            gameSettingsViewModelFactory = factory;

            var languages = context.SessionData.Languages;
            var defaultLanguage = context.SessionData.Options.DefaultLanguageCode;

            TabHeaders = new MultiLanguageTextViewModel();
            // Creates a localized entry for each session language and marks the default language
            // code, so header text can be set per language.
            TabHeaders.AddLocalizedContent(languages, defaultLanguage);

            Games = new ObservableCollection<GameClientAppearanceSettingsViewModel>();
            InsertItemCommand = new AsyncCommand<string>(InsertItem, InsertItemEnabled);
            DeleteSelectedItemsCommand = new DelegateCommand(DeleteSelectedItems, EnableDeleteSelectedItems);
            EditGameCommand = new DelegateCommand(EditGame, EnableEditGame);

            SelectedItems = new ObservableCollection<GameClientAppearanceSettingsViewModel>();
            // The handler is attached to this collection instance only; any selection change
            // re-queries whether insert, delete and edit may run.
            SelectedItems.CollectionChanged += (_, _) =>
            {
                InsertItemCommand.RaiseCanExecuteChanged();
                DeleteSelectedItemsCommand.RaiseCanExecuteChanged();
                EditGameCommand.RaiseCanExecuteChanged();
            };
        }

        public ObservableCollection<GameClientAppearanceSettingsViewModel> Games { get; set; }
        public AsyncCommand<string> InsertItemCommand { get; }
        public DelegateCommand DeleteSelectedItemsCommand { get; }
        public DelegateCommand EditGameCommand { get; set; }
        public ObservableCollection<GameClientAppearanceSettingsViewModel> SelectedItems
        {
            get => selectedItems;
            set => SetPropertyValue(ref selectedItems, value);
        }
        
        private bool isTableBannersTab;
        public bool IsTableBannersTab
        {
            get => isTableBannersTab;
            set => SetPropertyValue(ref isTableBannersTab, value);
        }
        public MultiLanguageTextViewModel TabHeaders { get; }

        /// <summary>
        /// Replaces the whole list: the selection is cleared first, then each game takes the tab's
        /// current read-only state and is added in the given order. A null list throws.
        /// </summary>
        private void AddItems(IReadOnlyList<GameClientAppearanceSettingsViewModel> items)
        {
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            SelectedItems.Clear();
            Games.Clear();
            foreach (var gameAppearanceViewModel in items)
            {
                gameAppearanceViewModel.IsReadOnly = IsReadOnly;
                Games.Add(gameAppearanceViewModel);
            }
        }

        private void EditGame()
        {
            // Single throws unless exactly one item is selected; EnableEditGame keeps the command
            // disabled otherwise.
            var selectedItem = SelectedItems.Single();
            var viewModel = gameSettingsViewModelFactory.Create(selectedItem.GamesAppearanceType,
                selectedItem.ReferenceId);

            // Local handler closes over the selected row and its settings view model, so a
            // confirmed save copies the new image and name back into the row, while a false result
            // leaves the row unchanged.
            void UpdateData(bool isChangeSaved)
            {
                if (!isChangeSaved)
                {
                    return;
                }

                selectedItem.Image = viewModel.GetImage();
                selectedItem.GameName = viewModel.GameName;
            }

            viewModel.Saved += UpdateData;
            var window = new GameSettingsWindow(viewModel);
            // Show is modeless, so this method returns at once and the row is updated later
            // through the Saved event.
            window.Show();
        }

        private bool EnableEditGame()
        {
            return SelectedItems?.Count == 1;
        }

        private bool InsertItemEnabled(string face)
        {
            // Ordinary tabs accept any number of games; a table banners tab allows insertion only
            // while it holds fewer than 8, so at 8 games the command is disabled. The face
            // argument is not used here.
            return !IsTableBannersTab || Games.Count < 8;
        }

        private async System.Threading.Tasks.Task InsertItem(string face)
        {
            if (face == null)
            {
                throw new ArgumentNullException();
            }

            // The picker receives the ids already on this tab, together with the face and the
            // banner flag.
            var existingGameIds = Games.Select(game => game.Id).ToList();
            var viewModel = new SelectGameViewModel(face, existingGameIds, IsTableBannersTab, gameAppearancesRepository);
            var window = new SelectGameWindow(viewModel);
            var result = window.ShowDialog();
            // ShowDialog returns a nullable bool; closing without confirming, whether false or
            // null, adds nothing.
            if (result != true)
            {
                return;
            }

            await AddItems(viewModel.GetSelectedGames());
        }

        /// <summary>
        /// Asks the repository for the full data of the chosen games and adds a view model for each
        /// to Games; afterwards the selection holds just the last game of the list, or nothing if
        /// the list is empty.
        /// </summary>
        private async System.Threading.Tasks.Task AddItems(IReadOnlyList<GameClientAppearanceGameId> ids)
        {
            var serverResult = await gameAppearancesRepository.GetGameClientAppearanceGame(ids);
            foreach (var game in serverResult.Value)
            {
                var viewModel = new GameClientAppearanceSettingsViewModel(game);
                if (Games.Any())
                {
                    Games.Insert(Games.Last(), viewModel);
                }
                else
                {
                    Games.Add(viewModel);
                }
            }

            SelectedItems.Clear();
            var lastGame = Games.LastOrDefault();
            if (lastGame != null)
            {
                SelectedItems.Add(lastGame);
            }
        }

        private bool EnableDeleteSelectedItems()
        {
            // Deleting needs at least one game and at least one selected item.
            return Games.Count > 0 && SelectedItems.Any();
        }

        private void DeleteSelectedItems()
        {
            // The dialog returns the caption of the pressed button; only the Delete caption goes
            // on to remove games.
            var value = MessageDialog.Show("Delete selected games?", "Delete games", MessageBoxIcon.Question,
                true, new[] { "Delete", Resources.CANCEL }, "Delete", true);
            if (value != "Delete")
            {
                return;
            }

            // Loops over a copy of the selection so the live collection is not enumerated while
            // games are removed.
            foreach (var item in SelectedItems.ToList())
            {
                Games.Remove(item);
            }

            // The selection is reset to the last remaining game, which keeps edit and delete
            // usable without a new click; with no games left the selection stays empty.
            SelectedItems.Clear();
            var lastGame = Games.LastOrDefault();
            if (lastGame != null)
            {
                SelectedItems.Add(lastGame);
            }
        }

        /// <summary>
        /// Builds the transport tab from the current order of Games and each language's header
        /// text; the id is included only for a tab that was loaded from saved settings.
        /// </summary>
        public GameClientAppearancesGamesList GameClientAppearancesGamesList()
        {
            var games = Games.Select(gameItem => gameItem.GetGameClientAppearanceSettings()).ToList();

            var names = TabHeaders.GetContent().ToDictionary(pair => pair.Key, pair => pair.Value);
            return id is null
                ? new GameClientAppearancesGamesList(games, names)
                : new GameClientAppearancesGamesList(id, games, names);
        }
    }
}
