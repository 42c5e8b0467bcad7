/*
 * Backs the form that creates a clan table. The constructor wires the ante, rake structure,
 * disconnection, access rule and password sub-models, and Load fetches the games and selects one.
 * Each change of the selected game runs GameChanged. It reads that game's template, rebuilds every
 * choice list and fills a value from the first entry only while the value is still unset (0 or
 * null). The template's buy-in limits are kept in buyInLimit so that ValidateProperty can check
 * the entered buy-ins, and Save packs the current values into CreateClanTableArgs for the service
 * together with the selected game key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.View
{
    class CreateClanTableViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        /// <summary>
        /// Supplies the currency code, templates, money formatting, navigation and password
        /// services, and the create call used by Save.
        /// </summary>
        private readonly ClanTableService service;
        private string tableName;
        private ObservableCollection<int> seatsList;
        private int seats;
        private ObservableCollection<ItemViewModel<GameSpeed>> gameSpeedList;
        private GameSpeed gameSpeed;
        private ObservableCollection<ItemViewModel<PokerStakes>> stakesList;
        private PokerStakes stakes;
        /// <summary>
        /// Not bound to the view: it is set from the current template in GameChanged and read only
        /// by ValidateProperty as the allowed buy-in bounds.
        /// </summary>
        private BuyIn buyInLimit;
        private int minBuyIn;
        private int maxBuyIn;
        private ObservableCollection<ItemViewModel<decimal>> expirationList;
        private decimal expiration;

        public CreateClanTableViewModel(ClanTableService service, string clanName)
        {
            this.service = service;
            ClanName = clanName;
            Currency = service.GetCurrencyCode();
            GameViewModel = new GameTypeSingleSelectViewModel();
            GameViewModel.SelectedItemChanged += GameChanged;

            // One messenger instance is handed to the ante, disconnection and password sub-models,
            // so all three share the same channel.
            Messenger messenger = new Messenger();
            AnteViewModel = new AnteAdditionalViewModel(messenger);
            // Read-only because GameChanged fills the list with exactly the template's one rake
            // structure and selects it, so the user cannot pick another.
            RakeStructureViewModel = new RakeStructureSingleSelectionViewModel(service.RakeStructureNavigationService)
                                         {
                                             IsReadOnly = true
                                         };
            DisconnectionViewModel = new DisconnectionAdditionalViewModel(messenger);
            // Like the rake structure, the access rule is fixed to the single rule named by the
            // current template.
            AccessRuleViewModel = new AccessRuleSingleSelectionViewModel(service.AccessRuleNavigationService, null)
                                      {
                                          IsReadOnly = true
                                      };
            PasswordViewModel = new PasswordAdditionalViewModel(messenger, service.PasswordService);
        }

        public string ClanName { get; }

        public string Currency { get; }

        public string TableName
        {
            get => tableName;
            set => SetPropertyValue(ref tableName, value);
        }

        public GameTypeSingleSelectViewModel GameViewModel { get; }

        public ObservableCollection<int> SeatsList
        {
            get => seatsList;
            set => SetPropertyValue(ref seatsList, value);
        }

        public int Seats
        {
            get => seats;
            set => SetPropertyValue(ref seats, value);
        }

        public ObservableCollection<ItemViewModel<GameSpeed>> GameSpeedList
        {
            get => gameSpeedList;
            set => SetPropertyValue(ref gameSpeedList, value);
        }

        [Required(ErrorMessage = "Game speed required")]
        public GameSpeed GameSpeed
        {
            get => gameSpeed;
            set => SetPropertyValue(ref gameSpeed, value);
        }

        public ObservableCollection<ItemViewModel<PokerStakes>> StakesList
        {
            get => stakesList;
            set => SetPropertyValue(ref stakesList, value);
        }

        [Required(ErrorMessage = "Stakes required")]
        public PokerStakes Stakes
        {
            get => stakes;
            set => SetPropertyValue(ref stakes, value);
        }

        public AnteAdditionalViewModel AnteViewModel { get; }

        public int MinBuyIn
        {
            get => minBuyIn;
            set => SetPropertyValue(ref minBuyIn, value);
        }

        public int MaxBuyIn
        {
            get => maxBuyIn;
            set => SetPropertyValue(ref maxBuyIn, value);
        }

        public RakeStructureSingleSelectionViewModel RakeStructureViewModel { get; }

        public DisconnectionAdditionalViewModel DisconnectionViewModel { get; }

        public AccessRuleSingleSelectionViewModel AccessRuleViewModel { get; }

        public ObservableCollection<ItemViewModel<decimal>> ExpirationList
        {
            get => expirationList;
            set => SetPropertyValue(ref expirationList, value);
        }

        public decimal Expiration
        {
            get => expiration;
            set => SetPropertyValue(ref expiration, value);
        }

        /// <summary>
        /// Games must be loaded before anything else is filled, because every list on the form
        /// comes from the selected game's template through GameChanged.
        /// </summary>
        public async Task Load()
        {
            var games = await service.LoadGames();
            GameViewModel.SetGames(games);

            // Keeps an existing selection; otherwise the first game is selected, which is meant to
            // drive GameChanged and fill the form.
            if (string.IsNullOrEmpty(GameViewModel.SelectedKey))
            {
                GameViewModel.SelectFirst();
            }
        }

        public PasswordAdditionalViewModel PasswordViewModel { get; }

        /// <summary>
        /// Values the user already set survive a game change, even if the new template does not
        /// offer them. The Validate calls then flag such leftovers. For example, with Seats 10 and
        /// template seats {6, 9}, the "Select seats" error is raised.
        /// </summary>
        private void GameChanged(string gameName)
        {
            ClanGameTemplate template = service.GetTemplate(gameName);

            // With template seats {6, 9} and Seats still 0, Seats becomes 6; First throws if the
            // template lists no seats.
            SeatsList = new ObservableCollection<int>(template.Seats);
            if (Seats == 0)
            {
                Seats = SeatsList.First();
            }
            Validate(nameof(Seats));

            // The template's GameSpeed array is read by position: index 2 is Regular, 1 is Turbo
            // and 0 is Hyper-turbo, so it needs at least three entries. Null entries are dropped,
            // and the survivors are keyed by the speed object with a display label.
            var speeds =
                new Dictionary<string, GameSpeed>
                    {
                        { "Regular", template.GameSpeed[2] },
                        { "Turbo", template.GameSpeed[1] },
                        { "Hyper-turbo", template.GameSpeed[0] }
                    }.Where(item => item.Value != null).ToDictionary(item => item.Value, item => GameSpeedToString(item.Value, item.Key));
            GameSpeedList = speeds.GetItemViewModels();
            if (GameSpeed == null)
            {
                // At least one non-null speed must survive the filter here, or First throws while
                // GameSpeed is still null.
                GameSpeed = GameSpeedList.First().Key;
            }

            // Each stake becomes a key labelled "low/high" in formatted money; two equal stakes
            // would make ToDictionary throw.
            var stakes = template.Stakes.ToDictionary(stake => stake, StakesToString);
            StakesList = stakes.GetItemViewModels();
            if (Stakes == null)
            {
                Stakes = StakesList.First().Key;
            }

            var antes = template.Antes.ToDictionary(ante => ante, service.FormatMoney);
            AnteViewModel.AnteList = antes.GetItemViewModels();

            // The ante option is offered only when the template has antes, and a default ante is
            // taken from the list only in that case and only while Ante is 0.
            AnteViewModel.EnableOption(template.Antes.Any());
            if (AnteViewModel.Ante == 0 && template.Antes.Any())
            {
                AnteViewModel.Ante = AnteViewModel.AnteList.First().Key;
            }

            // The limits are replaced on every game change. MinBuyIn and MaxBuyIn take the
            // template bounds only while they are 0, so earlier entries are revalidated against
            // the new limits.
            buyInLimit = template.BuyIn;
            if (MinBuyIn == 0)
            {
                MinBuyIn = buyInLimit.MinBb;
            }
            if (MaxBuyIn == 0)
            {
                MaxBuyIn = buyInLimit.MaxBb;
            }
            Validate(nameof(MinBuyIn));
            Validate(nameof(MaxBuyIn));

            // A one-item list holding the template's rake structure, selected at once.
            var rakeStructureItem = new GuidItemViewModel(template.RakeStructureId, template.RakeStructureName);
            RakeStructureViewModel.Items = new ObservableCollection<GuidItemViewModel> { rakeStructureItem };
            RakeStructureViewModel.SelectedItem = rakeStructureItem;

            // The template flag both offers disconnection protection and marks it required, so
            // both are on or both are off.
            DisconnectionViewModel.EnableOption(template.DisconnectionProtection);
            DisconnectionViewModel.EnableRequiredOption(template.DisconnectionProtection);

            var accessRuleItem = new AccessRuleItemViewModel(template.UserAccessRuleId, template.UserAccessRuleName, false);
            AccessRuleViewModel.Items = new ObservableCollection<AccessRuleItemViewModel> { accessRuleItem };
            AccessRuleViewModel.SelectedItem = accessRuleItem;

            PasswordViewModel.EnableOption(template.Password);

            // Hours are labelled with an "h" suffix, for example 24 becomes "24h".
            var expirationList = template.ExpirationHours.ToDictionary(exp => exp, exp => $"{exp}h");
            ExpirationList = expirationList.GetItemViewModels();
            if (Expiration == 0)
            {
                Expiration = ExpirationList.First().Key;
            }
            Validate(nameof(Expiration));
        }

        /// <summary>
        /// Example: name "Turbo" with ActionTimeout 15, InitialTimeBank 30 and AdditionalTimeBank
        /// 10 gives "Turbo (15s/30s/10s)". Null speeds are filtered out before this is called.
        /// </summary>
        private static string GameSpeedToString(GameSpeed speed, string name)
        {
            return speed == null ? null : $"{name} ({speed.ActionTimeout}s/{speed.InitialTimeBank}s/{speed.AdditionalTimeBank}s)";
        }

        private string StakesToString(PokerStakes stakes)
        {
            return $"{service.FormatMoney(stakes.LowStake)}/{service.FormatMoney(stakes.HighStake)}";
        }

        /// <summary>
        /// Errors are yielded for the named property only. For example, with limits 40–100,
        /// MinBuyIn 30 and MaxBuyIn 20, MinBuyIn gets both the "≥ 40" and the "≤ 20" errors.
        /// MaxBuyIn is checked only against the upper limit, so the min ≤ max rule is reported on
        /// MinBuyIn alone.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Seats) && !SeatsList.Contains(Seats))
            {
                yield return new ValidationError("Select seats");
            }
            if (propertyName == nameof(MinBuyIn))
            {
                if (MinBuyIn < buyInLimit.MinBb)
                {
                    yield return new ValidationError($"Value must be greater than or equal to {buyInLimit.MinBb}");
                }
                if (MinBuyIn > MaxBuyIn)
                {
                    yield return new ValidationError($"Value must be less than or equal to {MaxBuyIn}");
                }
            }
            if (propertyName == nameof(MaxBuyIn) && MaxBuyIn > buyInLimit.MaxBb)
            {
                yield return new ValidationError($"Value must be less than or equal to {buyInLimit.MaxBb}");
            }
            // Compares against the keys of the current expiration list, so a value left from a
            // previous game's template fails here.
            if (propertyName == nameof(Expiration) && !ExpirationList.Select(exp => exp.Key).Contains(Expiration))
            {
                yield return new ValidationError("Select expiration");
            }
        }

        /// <summary>
        /// Reads the backing fields directly. An unchecked ante option sends a null ante, and an
        /// unchecked password option sends an empty password. The template's rake structure and
        /// access rule always go through their selected keys.
        /// </summary>
        protected override async Task Save()
        {
            var args = new CreateClanTableArgs
                           {
                               Ante = AnteViewModel.OptionChecked ? AnteViewModel.Ante : (decimal?) null,
                               BuyIn = new BuyIn(minBuyIn, maxBuyIn),
                               Expiration = expiration,
                               GameSpeed = gameSpeed,
                               Name = tableName,
                               Password = PasswordViewModel.OptionChecked ? PasswordViewModel.PasswordEditViewModel.Password : string.Empty,
                               RakeStructureId = RakeStructureViewModel.SelectedKey,
                               Seats = seats,
                               Stakes = stakes,
                               UserAccessRuleId = AccessRuleViewModel.SelectedKey
                           };
            AsyncCallEventArgs resultArgs = await service.CreateTable(args, GameViewModel.SelectedKey);
            // The outcome passed on is the call result's IsLoaded flag.
            OnSave(resultArgs.IsLoaded);
        }
    }
}
