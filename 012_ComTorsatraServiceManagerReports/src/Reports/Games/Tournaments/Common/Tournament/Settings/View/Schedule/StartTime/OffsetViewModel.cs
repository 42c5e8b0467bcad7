/*
 * Offers a list of UTC offsets built from DateTimeService.GetSystemTimeZones and tracks the one
 * the user selects. The owner is told of a new offset only when OffsetChangedCommand runs, not
 * when SelectedTimeZone is set. SetDefaultTimeZone and SetTimeZone choose an item from the list in
 * code.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
    internal class OffsetViewModel : BaseViewModel
    {
        private readonly DateTimeService service;
        private readonly Action<TimeSpan> offsetChangedAction;
        private TimeSpanItemViewModel selectedTimeZone;

        public OffsetViewModel(DateTimeService service, Action<TimeSpan> offsetChangedAction)
        {
            this.service = service;
            this.offsetChangedAction = offsetChangedAction;
            var offsets = DateTimeService.GetSystemTimeZones().Select(zone => new TimeSpanItemViewModel(zone));
            TimeOffsets = new ObservableCollection<TimeSpanItemViewModel>(offsets);

            OffsetChangedCommand = new DelegateCommand(OnOffsetChanged);
        }

        private void OnOffsetChanged()
        {
            // Offset reads Key through a null-forgiving access, so the callback runs only while an
            // item is selected.
            if (SelectedTimeZone != null)
            {
                offsetChangedAction?.Invoke(Offset);
            }
        }

        public ICommand OffsetChangedCommand { get; set; }

        public ObservableCollection<TimeSpanItemViewModel> TimeOffsets { get; }

        public TimeSpanItemViewModel SelectedTimeZone
        {
            get => selectedTimeZone;
            set
            {
                SetPropertyValue(ref selectedTimeZone, value);
                // Offset and OffsetString are computed from the selection, so changing it must
                // announce both.
                OnPropertyChanged("Offset");
                OnPropertyChanged("OffsetString");
            }
        }

        public string OffsetString => SelectedTimeZone?.Value;

        public TimeSpan Offset => SelectedTimeZone!.Key;

        public void SetDefaultTimeZone()
        {
            var smOffset = service.GetSmOffset();
            var systemOffset = DateTimeService.GetSystemOffset();
            // Prefers the offset from GetSmOffset, then the system offset, then a new zero-offset
            // item that is not in TimeOffsets.
            var offset = TimeOffsets?.FirstOrDefault(zone => zone.Key == smOffset) ?? TimeOffsets?.FirstOrDefault(zone => zone.Key == systemOffset) ?? new TimeSpanItemViewModel(TimeSpan.Zero);
            SelectedTimeZone = offset;
        }

        public void SetTimeZone(TimeSpan scheduleTimeOffset)
        {
            // If no item has exactly this offset, SelectedTimeZone becomes null.
            var timezoneInfo = TimeOffsets.FirstOrDefault(info => info.Key == scheduleTimeOffset);
            SelectedTimeZone = timezoneInfo;
        }
    }
}
