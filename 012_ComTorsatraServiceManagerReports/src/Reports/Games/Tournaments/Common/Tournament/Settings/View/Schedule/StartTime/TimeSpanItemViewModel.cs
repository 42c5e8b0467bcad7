using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
    internal class TimeSpanItemViewModel : ItemViewModel<TimeSpan>
    {
        public TimeSpanItemViewModel(TimeSpan key) : base(key, null)
        {
            // Builds a signed label in hh:mm form; for example, minus five and a half hours shows
            // as -05:30 and zero shows as +00:00.
            Value = $"{(Key < TimeSpan.Zero ? '-' : '+')}{Key:hh\\:mm}";
        }
    }
}
