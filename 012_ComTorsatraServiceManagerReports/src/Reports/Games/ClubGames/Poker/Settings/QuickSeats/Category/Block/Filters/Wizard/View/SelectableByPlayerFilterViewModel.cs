/*
 * Wraps a filter value with a "selectable by player" flag and the UI state around it. Init reads
 * the block config to decide whether the flag is shown, whether it starts on, and whether it can
 * be toggled. Subclasses react to the flag through OnSelectableByPlayer. The range variant maps
 * the flag to whether the upper bound can be edited. It stores either a from/to range or a single
 * fixed value.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class SelectableByPlayerFilterViewModel<T> : BaseValidateViewModel
    {
        public SelectableByPlayerFilterViewModel()
        {
        }

        protected SelectableByPlayerFilterViewModel(T filter) : this() => Filter = filter;

        private bool selectableByPlayer;
        private bool enabled;
        private bool selectableByPlayerVisible;
        private T filter;

        public T Filter
        {
            get => filter;
            set => SetPropertyValue(ref filter, value);
        }

        public bool SelectableByPlayer
        {
            get => selectableByPlayer;
            set
            {
                if (SetPropertyValue(ref selectableByPlayer, value))
                    OnSelectableByPlayer(value);
            }
        }

        public bool Enabled
        {
            get => enabled;
            private set => SetPropertyValue(ref enabled, value);
        }

        public bool SelectableByPlayerVisible
        {
            get => selectableByPlayerVisible;
            private set => SetPropertyValue(ref selectableByPlayerVisible, value);
        }

        /// <summary>
        /// Example: a field listed only in DefaultAllowToChoose is shown, starts on and cannot be
        /// toggled. A field listed in neither list is hidden, off and disabled.
        /// </summary>
        public void Init(QuickSeatBlockField quickSeatBlockField, QuickSeatBlockConfig quickSeatBlockConfig)
        {
            var defaultAllowToChoose = quickSeatBlockConfig.DefaultAllowToChoose.Contains(quickSeatBlockField);
            var settableAllowToChoose = quickSeatBlockConfig.SettableAllowToChoose.Contains(quickSeatBlockField);
            SelectableByPlayerVisible = defaultAllowToChoose || settableAllowToChoose;
            // Setting the flag here calls OnSelectableByPlayer only if the value changes, because
            // that hook runs only when SetPropertyValue reports a change.
            SelectableByPlayer = defaultAllowToChoose;
            Enabled = settableAllowToChoose;
        }

        protected virtual void OnSelectableByPlayer(bool selectableByPlayer)
        {
        }
    }

    internal class SelectableByPlayerRangeFilterViewModel<T, V> : SelectableByPlayerFilterViewModel<V>, Utils.ICopyState<SelectableByPlayerRangeFilterViewModel<T, V>>
        where T : struct, IComparable
        where V : UIComponents.WPF.Range.RangeViewModel<T>, new()
    {
        /// <summary>
        /// The upper bound stays disabled because the flag starts false, and only turning on player
        /// choice enables it.
        /// </summary>
        public SelectableByPlayerRangeFilterViewModel() : base(new V())
        {
            Filter.ToEnabled = false;
        }

        protected override void OnSelectableByPlayer(bool selectableByPlayer)
        {
            Filter.ToEnabled = selectableByPlayer;
        }

        public void SetFilter(RangeQuickSeatFilterItem<T> filter)
        {
            if (filter.SelectableByPlayer)
            {
                SelectableByPlayer = true;
                Filter.SetFromTo(filter.SelectableFrom, filter.SelectableTo);
            }
            else
            {
                SelectableByPlayer = false;
                // In fixed mode only From is set. A null NotSelectable becomes default(T), which
                // is 0 for int.
                Filter.From = filter.NotSelectable.GetValueOrDefault();
            }
        }

        public void CopyState(SelectableByPlayerRangeFilterViewModel<T, V> selectableByPlayerRangeFilterViewModel)
        {
            SelectableByPlayer = selectableByPlayerRangeFilterViewModel.SelectableByPlayer;
            Filter.CopyState(selectableByPlayerRangeFilterViewModel.Filter);
        }

        /// <summary>
        /// In fixed mode only From is stored, and To is ignored.
        /// </summary>
        public void Save(RangeQuickSeatFilterItem<T> filter)
        {
            var selectableByListFilter = Filter;
            if (SelectableByPlayer)
                filter.SetSelectable(selectableByListFilter.From, selectableByListFilter.To);
            else
                filter.SetNotSelectable(selectableByListFilter.From);
        }
    }
}
