/*
 * Manages the list of bounty jackpot prizes and flags when their probabilities do not add up to
 * exactly 100. The Prizes property converts between prize objects and item view models. The sum is
 * checked again whenever the item collection changes and whenever a probability cell edit runs
 * OnProbabilityChangedCommand. The result sets IncorrectProbabilitySum, which ValidateProperty
 * turns into an error.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    internal class PrizesViewModel : MultiSelectionViewModel<PrizeItemViewModel>
    {
        private bool incorrectProbabilitySum;

        public PrizesViewModel()
            : base()
        {
            // This subscription is what keeps the flag current after rows are added or removed.
            Items.CollectionChanged += OnItemsChanged;
            OnProbabilityChangedCommand = new DelegateCommand<CellValueChangedArgs>(OnProbabilityChanged);
        }

        public IReadOnlyList<BountyJackpotPrize> Prizes
        {
            // Builds a new list on each read, so adding to or removing from it does not reach the
            // items.
            get => Items.Select(item => new BountyJackpotPrize(item.Prize, item.Probability)).ToList();
            set => AddItems(value.Select(prize => new PrizeItemViewModel(prize)).ToList());
        }

        public ICommand<CellValueChangedArgs> OnProbabilityChangedCommand { get; }

        public bool IncorrectProbabilitySum
        {
            get => incorrectProbabilitySum;
            set => SetPropertyValue(ref incorrectProbabilitySum, value);
        }

        private void OnItemsChanged(object o, NotifyCollectionChangedEventArgs args)
        {
            ValidateProbabilitySum();
        }

        private void OnProbabilityChanged(CellValueChangedArgs args)
        {
            ValidateProbabilitySum();
        }

        private void ValidateProbabilitySum()
        {
            // Compares exactly: 50, 30 and 20 sum to 100 and clear the flag, while three values of
            // 33.33 sum to 99.99 and set it; an empty list sums to 0 and sets it too.
            IncorrectProbabilitySum = Items.Sum(item => item.Probability) != 100;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(IncorrectProbabilitySum))
            {
                if (IncorrectProbabilitySum)
                {
                    yield return new ValidationError("The sum of the probabilities must be equal to 100%", false);
                }
                
            }
        }

        protected override PrizeItemViewModel CreateItem()
        {
            return new PrizeItemViewModel();
        }
    }
}
