/*
 * Backs the window for manually unsealing a random-prize bonus. Load fetches the bonus's prize
 * options from the service, orders them for display and adds a placeholder entry at the front.
 * Save sends the chosen option's index back to the service. Load must run before Save, since Save
 * reads SelectedOption.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal.View
{
    internal class UnsealRandomPrizeViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID bonusId;
        private readonly WaitingRandomBonusService service;

        private ObservableCollection<OptionViewModel> options;
        private OptionViewModel selectedOption;

        public UnsealRandomPrizeViewModel(BLBaseGUID bonusId, WaitingRandomBonusService service)
        {
            this.bonusId = bonusId;
            this.service = service;
        }

        /// <summary> Возвращает или задает свойство Options. </summary>
        public ObservableCollection<OptionViewModel> Options
        {
            get { return options; }
            private set { SetPropertyValue(ref options, value, nameof(Options)); }
        }

        /// <summary> Возвращает или задает свойство SelectedOption. </summary>
        public OptionViewModel SelectedOption
        {
            get { return selectedOption; }
            set { SetPropertyValue(ref selectedOption, value, nameof(SelectedOption)); }
        }


        /// <inheritdoc />
        public async Task Load()
        {
            IsLoading = true;
            // Each option is paired with its position in the service's list before sorting, so the
            // index later sent to Unseal refers to that list and not to the display order. OrderBy
            // is stable and ascending: probabilities 50, 10 and 40 are displayed with indices 1, 2
            // and 0.
            var optionsModels = (await service.GetOptions(bonusId)).Options
                .Select((option, index) => (option, index))
                .OrderBy(item => item.option.ProbabilityPercent).Select(CreateOptionViewModel).ToList();

            // A placeholder with index -1 goes first and is selected by default, so saving without
            // picking an option sends -1.
            optionsModels.Insert(0, new OptionViewModel(-1, new NullViewModel()));
            Options = new ObservableCollection<OptionViewModel>(optionsModels);
            SelectedOption = Options.First();

            IsLoading = false;
        }

        private OptionViewModel CreateOptionViewModel((BLRandomPrizeOption option, int index) item)
        {
            var (option, index) = item;
            var bonus = option.Bonus;
            return new OptionViewModel(index, BonusSettingDescriptionViewModelFactory.GetViewModel(bonus, service.Bean));
        }

        ///<inheritdoc />
        protected override async Task Save()
        {
            var result = await service.Unseal(bonusId, SelectedOption.Index);
            // OnSave is told whether the result loaded before any logic errors are shown.
            OnSave(result.IsLoaded);

            if (result.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(result.LogicErrors);
            }
        }
    }
}
