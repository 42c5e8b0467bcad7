/*
 * Backs one grid of checkable games and a tri-state "check all" value. Editing a checkbox cell
 * commits the edit at once, and the change then recomputes the check-all state. Setting check-all
 * to true or false writes that value to every game, while null leaves the games unchanged.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    using DevExpress.Mvvm;
    using DevExpress.Xpf.Grid;

    using UIComponents.WPF;

    internal class BonusAbuseSettingViewModel : BaseValidateViewModel
    {
        private ObservableCollection<BonusItemViewModel> games;
        /// <summary>
        /// True when every game is checked, false when none is, and null when the states are mixed.
        /// </summary>
        private bool? isCheckedAll;

        public BonusAbuseSettingViewModel(string caption)
        {
            this.ColumnCaption = caption;

            // Committing during the change writes the checkbox value to the item, so CheckState in
            // the changed handler sees the new value.
            this.CellValueChangingCommand = new DelegateCommand<CellValueChangedEventArgs>(CommitEditingMethod);
            this.CellValueChangedCommand = new DelegateCommand<CellValueChangedEventArgs>(CheckIntermediateState);
        }

        public ICommand CellValueChangingCommand { get; set; }

        public ICommand CellValueChangedCommand { get; set; }

        public ObservableCollection<BonusItemViewModel> Games
        {
            get => this.games;
            set => this.SetPropertyValue(ref this.games, value);
        }

        public string ColumnCaption { get; }
        public bool? IsCheckedAll
        {
            get => this.isCheckedAll;
            // After the value is stored, OnIsCheckedAllChanged applies it to the games. When
            // CheckState is the caller, the value written to each game is the one it already has.
            set
            {
                this.SetPropertyValue(ref this.isCheckedAll, value);
                this.OnIsCheckedAllChanged();
            }
        }

        /// <summary>
        /// Only IsChecked cells are committed; other columns keep the grid's usual editing.
        /// </summary>
        private static void CommitEditingMethod(CellValueChangedEventArgs args)
        {
            if (args.Column.FieldName == nameof(BonusItemViewModel.IsChecked))
            {
                args.Source.CommitEditing();
            }
        }

        private void CheckIntermediateState(CellValueChangedEventArgs args)
        {
            if (args.Column.FieldName != nameof(BonusItemViewModel.IsChecked))
            {
                return;
            }

            this.CheckState();
        }

        /// <summary>
        /// With an empty Games list both All checks are true, so the first branch wins and
        /// IsCheckedAll becomes true. Example: three games with one checked gives null.
        /// </summary>
        private void CheckState()
        {
            var isAllChecked = this.Games.All(game => game.IsChecked);
            var isAllUnchecked = this.Games.All(game => !game.IsChecked);

            if (isAllChecked)
            {
                this.IsCheckedAll = true;
            }
            else if (isAllUnchecked)
            {
                this.IsCheckedAll = false;
            }
            else
            {
                this.IsCheckedAll = null;
            }
        }

        private void OnIsCheckedAllChanged()
        {
            if (!this.IsCheckedAll.HasValue)
            {
                return;
            }

            foreach (var game in this.Games)
            {
                game.IsChecked = this.IsCheckedAll.Value;
            }
        }

        /// <summary>
        /// Replaces the whole collection, so earlier check states are discarded, and then derives
        /// IsCheckedAll from the incoming UsedToRelease flags.
        /// </summary>
        public void SetData(IEnumerable<BonusAbuseGameSettings> gameSettings)
        {
            this.Games = new ObservableCollection<BonusItemViewModel>(
                           gameSettings.Select(
                               game =>
                                   new BonusItemViewModel(
                                       game.Id,
                                       game.GameCaption,
                                       game.CurrencyCode,
                                       game.GameName,
                                       game.Remote,
                                       game.UsedToRelease,
                                       game.RemoteSystemName)).ToList());
            this.CheckState();
        }
    }
}
