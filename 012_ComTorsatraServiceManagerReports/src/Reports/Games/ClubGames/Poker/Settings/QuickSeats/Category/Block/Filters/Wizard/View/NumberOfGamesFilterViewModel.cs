/*
 * Edits the number-of-games setting of a wizard block: one integer plus a flag for whether the
 * player may choose it. It loads from and saves to an IntFilterItem, can copy state from another
 * instance, and reports a non-positive value only while the field is player-selectable.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class NumberOfGamesFilterViewModel : SelectableByPlayerFilterViewModel<int>, ICopyState<NumberOfGamesFilterViewModel>
    {
        protected override void OnSelectableByPlayer(bool selectableByPlayer)
        {
            // Filter is revalidated first because its rule depends on the flag. Turning the flag
            // off then forces the value to 1.
            Validate(nameof(Filter));

            if (!selectableByPlayer)
                Filter = 1;
        }

        public void SetFilter(IntFilterItem numberOfGames)
        {
            // A null stored value leaves the current Filter untouched, for example a default set
            // earlier.
            if (numberOfGames.Value.HasValue)
            {
                Filter = numberOfGames.Value.Value;
            }

            SelectableByPlayer = numberOfGames.SelectableByPlayer;
        }

        public void CopyState(NumberOfGamesFilterViewModel numberOfGamesFilterViewModel)
        {
            Filter = numberOfGamesFilterViewModel.Filter;
            SelectableByPlayer = numberOfGamesFilterViewModel.SelectableByPlayer;
        }

        public void Save(IntFilterItem numberOfGames)
        {
            // Filter is saved even when not selectable, and the transport converter then sends it
            // as numberOfGames.
            numberOfGames.Value = Filter;
            numberOfGames.SelectableByPlayer = SelectableByPlayer;
        }
        
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Filter))
            {
                // For example, Filter 0 with the flag on yields one error, while with the flag off
                // no error is yielded for any value.
                if (SelectableByPlayer && Filter <= 0)
                    yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }
        }
    }
}
