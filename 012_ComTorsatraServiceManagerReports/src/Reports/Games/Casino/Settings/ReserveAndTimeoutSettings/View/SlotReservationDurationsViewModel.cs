/*
 * Holds one editable reservation tier: a duration in minutes, as ReservationViewModel converts it,
 * and the spin range MinSpins to MaxSpins. A null MaxSpins is what a tier added last keeps.
 * Setters raise change notification through SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.View
{
    internal class SlotReservationDurationsViewModel : BaseViewModel
    {
        private long duration;
        private int? maxSpins;
        private int minSpins;

        public SlotReservationDurationsViewModel(long duration, int? maxSpins, int minSpins)
        {
            Duration = duration;
            MaxSpins = maxSpins;
            MinSpins = minSpins;
        }

        public long Duration { get => duration; set => SetPropertyValue(ref duration, value); }

        public int? MaxSpins { get => maxSpins; set => SetPropertyValue(ref maxSpins, value); }

        public int MinSpins { get => minSpins; set => SetPropertyValue(ref minSpins, value); }
    }
}
