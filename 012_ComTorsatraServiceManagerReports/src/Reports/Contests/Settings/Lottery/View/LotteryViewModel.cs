/*
 * Backs the lottery contest settings editor. Scalar settings are change-notifying properties,
 * while the per-wallet ticket multipliers, the poker-combination points table and the minimum hole
 * cards are kept in private state and turned into lottery parameters on Save. The host calls Init
 * first with the contest bean, which loads the wallets, builds a default multiplier dictionary and
 * a fresh points table; SetDefault or SetParameters then fills the values. Two commands open
 * non-modal editor forms whose Save callbacks write back into that private state, so Save returns
 * whatever those forms last stored.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Lottery.View
{
    internal class LotteryViewModel : ContestParametersViewModel, IPlayersFilterViewModelContainer, IGamesFilterViewModelContainer
    {
        private bool minThreeActivePlayers;
        private decimal minRake;
        private bool shouldBeTrusted;
        private string ticketNumberPrefix;
        private int nearestWeekDay;
        private ObservableCollection<ItemViewModel<int>> weekDays;
        private IReadOnlyDictionary <BLBaseGUID, string> wallets;
        private WalletMultipliersDictionary walletMultipliers;
        private IReadOnlyDictionary<BLBaseGUID, string> combinations;
        private IReadOnlyList<LotteryPointsTableRow> pointsTable;
        /// <summary>
        /// Not exposed as a property. It changes only through SetParameters or the points-structure
        /// form's callback and stays 0 until then.
        /// </summary>
        private int minHoleCardsUsed;
        private BLBaseGUID defaultWalletId;
        /// <summary>
        /// One ThresholdMultiplier built from 0.01 and 1. Init uses it as the starting multiplier
        /// set for the cash-token wallets, and the multipliers form also receives it.
        /// </summary>
        private readonly IReadOnlyList<ThresholdMultiplier> defaultMultipliers =
            new[] { new ThresholdMultiplier(0.01m, 1) };

        /// <summary>
        /// GamesFilterViewModel is cast back to TablesFilterViewModel in Init, so this property
        /// must keep holding that concrete type.
        /// </summary>
        public LotteryViewModel(TablesFilterViewModel tableFilterViewModel, AccessRuleSingleSelectionViewModel playersFilterViewModel)
        {
            // Built once here. SetDefault takes the key of the first item as the draw day, so this
            // list must not be empty.
            WeekDays = ComboUtils.GetItemViewModels(DateTimeConstants.WeekDays);
            OpenMultipliersCommand = new DelegateCommand(OpenMultipliers);
            GamesFilterViewModel = tableFilterViewModel;
            AccessRulesViewModel = playersFilterViewModel;
            CombinationAndRewardsEditCommand = new DelegateCommand(CombinationAndRewardEdit);
        }

        public GamesFilterViewModel GamesFilterViewModel { get; }

        public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }

        public ICommand CombinationAndRewardsEditCommand { get; }

        public bool MinThreeActivePlayers
        {
            get => minThreeActivePlayers;
            set => SetPropertyValue(ref minThreeActivePlayers, value);
        }

        public decimal MinRake
        {
            get => minRake;
            set => SetPropertyValue(ref minRake, value);
        }

        public bool ShouldBeTrusted
        {
            get => shouldBeTrusted;
            set => SetPropertyValue(ref shouldBeTrusted, value);
        }

        public ICommand OpenMultipliersCommand { get; }

        public string TicketNumberPrefix
        {
            get => ticketNumberPrefix;
            set => SetPropertyValue(ref ticketNumberPrefix, value);
        }

        public int NearestWeekDay
        {
            get => nearestWeekDay;
            set => SetPropertyValue(ref nearestWeekDay, value);
        }

        public ObservableCollection<ItemViewModel<int>> WeekDays
        {
            get => weekDays;
            set => SetPropertyValue(ref weekDays, value);
        }

        public override bool RegistrationRequiredEnabled => false;

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_LOTTERY_START;

        /// <summary>
        /// Must run before SetParameters, OpenMultipliers or Save, because those dereference
        /// walletMultipliers. The combinations and the points table both come from the same
        /// LotteryPokerCombination dictionary, so the table starts with one row per combination.
        /// </summary>
        public override void Init(ContestSettingBean bean)
        {
            base.Init(bean);
            defaultWalletId = bean.DefaultWalletId;
            wallets = bean.CashTokenWalletCurrencyCodes;
            walletMultipliers = new WalletMultipliersDictionary(defaultMultipliers, bean.CashTokenWalletIds);
            combinations = bean.LotteryPokerCombination;
            pointsTable = Init(bean.LotteryPokerCombination);
            ((TablesFilterViewModel) GamesFilterViewModel).Init(bean, true);
        }

        /// <summary>
        /// Builds one row per combination in dictionary enumeration order, each with 0 as its
        /// second argument and an ordinal that counts up from 1, except the last row, which gets
        /// null. For example, with three combinations lastIndex is 2: the first row gets 1, the
        /// second gets 2, and on the third currentIndex equals 2, so it gets null. A single
        /// combination gets null, and an empty dictionary gives an empty list.
        /// </summary>
        private static IReadOnlyList<LotteryPointsTableRow> Init(IReadOnlyDictionary<BLBaseGUID, string> combinations)
        {
            var pointsTable = new List<LotteryPointsTableRow>();
            var currentIndex = 0;
            var lastIndex = combinations.Count - 1;
            foreach (var combi in combinations)
            {
                var combinationId = combi.Key;
                int? ordinal = currentIndex == lastIndex ? null : ++currentIndex;
                var pointsTableRow = new LotteryPointsTableRow(combinationId, 0, ordinal);
                pointsTable.Add(pointsTableRow);
            }

            return pointsTable;
        }

        /// <summary>
        /// Ignores the bean and leaves MinThreeActivePlayers, the multipliers and the points table
        /// as Init left them. The prefix "AA" has two characters, so it passes the prefix check in
        /// ValidateProperty.
        /// </summary>
        public override void SetDefault(ContestSettingBean bean)
        {
            MinRake = 0.01m;
            ShouldBeTrusted = true;
            TicketNumberPrefix = "AA";
            NearestWeekDay = WeekDays.First().Key;
        }

        /// <summary>
        /// The cast is unchecked, so any other parameters type throws InvalidCastException. The
        /// stored points table replaces the default rows built by Init.
        /// </summary>
        public override void SetParameters(ContestSettingParameters contestSettingParameters)
        {
            var lotteryContestSettingParameters = (LotteryContestSettingParameters) contestSettingParameters;
            MinThreeActivePlayers = lotteryContestSettingParameters.MinThreeActivePlayers;
            MinRake = lotteryContestSettingParameters.MinRake;
            ShouldBeTrusted = lotteryContestSettingParameters.ParticipantsShouldBeTrusted;
            walletMultipliers.SetPointsMultipliers(lotteryContestSettingParameters.PointsMultipliers);
            pointsTable = lotteryContestSettingParameters.PointsTable;
            minHoleCardsUsed = lotteryContestSettingParameters.MinHoleCardsUsed;
            TicketNumberPrefix = lotteryContestSettingParameters.TicketNumberPrefix;
            NearestWeekDay = lotteryContestSettingParameters.DayOfTheWeekToDraw;
        }

        /// <summary>
        /// Hands the form the live multipliers dictionary and a save callback. Show is non-modal,
        /// so this method returns at once and changes arrive later through
        /// SaveMultipliersByHighStakes. In read-only mode the form still opens, but its controls
        /// are made read-only.
        /// </summary>
        private void OpenMultipliers()
        {
            var bean = new TablesStakeMultipliersBean
            {
                Caption = "Edit tickets multipliers",
                MultiplierColumnCaption = "Tickets multiplier",
                WalletMultipliersDictionary = walletMultipliers.Dictionary,
                Wallets = wallets,
                DefaultWalletId = defaultWalletId,
                Save = SaveMultipliersByHighStakes
            };
            var multipliersViewModel = new PointsMultipliersViewModel();
            multipliersViewModel.Init(bean);
            var form = new TablesStakeMultipliersForm(multipliersViewModel, defaultMultipliers);
            if (IsReadOnly)
            {
                DevExpressControlHelper.SetReadonly(form);
            }

            form.Show();
        }

        /// <summary>
        /// Assigns the form's result as the dictionary that Save later flattens into the
        /// parameters.
        /// </summary>
        private void SaveMultipliersByHighStakes(IDictionary<BLBaseGUID, PointsMultipliers> multipliersByHighStakes)
        {
            walletMultipliers.Dictionary = multipliersByHighStakes;
        }

        /// <summary>
        /// Gives the non-modal form the current combinations, points table and hole-card minimum.
        /// SavePointsTable receives its result.
        /// </summary>
        private void CombinationAndRewardEdit()
        {
            var form = new LotteryPointsStructureForm(combinations, pointsTable, minHoleCardsUsed)
            {
                Save = SavePointsTable
            };
            if (IsReadOnly)
            {
                DevExpressControlHelper.SetReadonly(form);
            }

            form.Show();
        }

        /// <summary>
        /// The parameters shadow the fields, hence the this. prefix. Both values are stored
        /// together, so Save always sees the table and minimum from the same edit.
        /// </summary>
        private void SavePointsTable(IReadOnlyList <LotteryPointsTableRow> pointsTable, int minHoleCardsUsed)
        {
            this.pointsTable = pointsTable;
            this.minHoleCardsUsed = minHoleCardsUsed;
        }

        /// <summary>
        /// Reads the nearestWeekDay field directly, which holds the same value as NearestWeekDay.
        /// </summary>
        public override ContestSettingParameters Save()
        {
            var lotteryContestSettingParameters = new LotteryContestSettingParameters(MinThreeActivePlayers, MinRake, pointsTable, nearestWeekDay)
            {
                MinHoleCardsUsed = minHoleCardsUsed,
                ParticipantsShouldBeTrusted = ShouldBeTrusted,
                TicketNumberPrefix = TicketNumberPrefix
            };
            // Only the dictionary values are kept, in its enumeration order. The wallet keys are
            // not passed on.
            var multipliers = walletMultipliers.Dictionary.Values.ToList();
            lotteryContestSettingParameters.SetPointsMultipliers(multipliers);

            return lotteryContestSettingParameters;
        }

        /// <summary>
        /// Runs once per property name and checks the backing fields. Only a MinRake of exactly
        /// zero gives an error here.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(MinRake) && minRake == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }

            if (propertyName == nameof(TicketNumberPrefix))
            {
                // Null, empty or one-character prefixes fail. This check looks only at length.
                if (string.IsNullOrEmpty(ticketNumberPrefix) || ticketNumberPrefix.Length < 2)
                {
                    yield return new ValidationError("Value must be two letters");
                }
            }
        }
    }
}
