/*
 * Edits a list of reservation tiers, each a spin range with a duration in minutes, and keeps the
 * ranges contiguous as tiers are added or removed. The list is built from SlotReservationDuration
 * values, and the settings view model reads it back on save. Adding runs validation of SpinsToAdd;
 * removing does not.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.View
{
    internal class ReservationViewModel : BaseValidateViewModel
    {
        private int spinsToAdd;
        private int durationToAdd;
        private ObservableCollection<SlotReservationDurationsViewModel> reservations;
        /// <summary>
        /// True only while AddReservation runs Validate, so ValidateProperty reports errors only
        /// during an add attempt.
        /// </summary>
        private bool isAdding;

        public ReservationViewModel(IReadOnlyList<SlotReservationDuration> reservations)
        {
            this.reservations = new ObservableCollection<SlotReservationDurationsViewModel>(reservations
                .Select(r =>
                {
                    return new SlotReservationDurationsViewModel(r.Duration.ToTotalMinutes(), r.MaxSpins, r.MinSpins);
                }));

            AddReservationCommand = new DelegateCommand(AddReservation);
            RemoveReservationCommand = new DelegateCommand<SlotReservationDurationsViewModel>(RemoveReservation);
        }

        public ICommand AddReservationCommand { get; }

        public ICommand RemoveReservationCommand { get; }

        public int SpinsToAdd { get => spinsToAdd; set => SetPropertyValue(ref spinsToAdd, value); }

        public int DurationToAdd { get => durationToAdd; set => SetPropertyValue(ref durationToAdd, value); }

        public ObservableCollection<SlotReservationDurationsViewModel> Reservations
        {
            get => reservations;
            set => SetPropertyValue(ref reservations, value);
        }

        private void AddReservation()
        {
            isAdding = true;
            var isValid = Validate();
            isAdding = false;

            if (!isValid)
            {
                return;
            }

            // A tier with the same MinSpins is updated in place. Only its Duration changes, so its
            // spin bounds stay as they were.
            var reservation = Reservations.FirstOrDefault(r => r.MinSpins == SpinsToAdd);
            if (reservation != null)
            {
                reservation.Duration = DurationToAdd;
                return;
            }

            reservation = new SlotReservationDurationsViewModel(DurationToAdd, null, SpinsToAdd);
            Reservations.Add(reservation);
            // Assigning a new sorted collection raises the property change, so bindings pick up
            // the reordered list. IndexOf below searches this new collection.
            Reservations = new ObservableCollection<SlotReservationDurationsViewModel>(Reservations.OrderBy(r => r.MinSpins));

            // Neighbours are relinked so the ranges stay contiguous. Example: with tiers 1..9 and
            // 10..null, adding 5 sorts to index 1, so the first tier gets max 4 and the new tier
            // gets max 9. A tier added last keeps a null MaxSpins.
            var index = Reservations.IndexOf(reservation);
            if (index > 0)
            {
                Reservations[index - 1].MaxSpins = reservation.MinSpins - 1;
            }

            if (index < Reservations.Count - 1)
            {
                reservation.MaxSpins = Reservations[index + 1].MinSpins - 1;
            }
        }

        /// <summary>
        /// The previous tier takes over the removed tier's MaxSpins to cover its range: removing
        /// 5..9 from 1..4, 5..9, 10.. gives 1..9. Removing the first tier adjusts nothing, and an
        /// item not in the list gives index -1 and no change.
        /// </summary>
        private void RemoveReservation(SlotReservationDurationsViewModel reservation)
        {
            var index = Reservations.IndexOf(reservation);
            Reservations.Remove(reservation);
            if (index > 0)
            {
                Reservations[index - 1].MaxSpins = reservation.MaxSpins;
            }
        }

        /// <summary>
        /// Only SpinsToAdd is checked, and only during an add, where it must be at least 1.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (!isAdding)
            {
                yield break;
            }

            if (propertyName == nameof(SpinsToAdd))
            {
                if (SpinsToAdd < 1)
                {
                    yield return new ValidationError("Value must be positive", false);
                }
            }
        }
    }
}
