/*
 * Keeps the selectable time zones and the current choice, and passes each change of choice to the
 * callback given at construction. Init must run before a non-null id is set: it drops ids the TZDB
 * provider does not know and fills both the lookup dictionary and the displayed list. Setting
 * SelectedTimeZoneId, directly or via SetDefault, resolves the item and hands its zone, or null,
 * to the callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone
{
    /// <summary>
    /// Логика поведения вьюшки выбора зоны
    /// </summary>
    internal class TimeZoneViewModel : BaseViewModel
    {
        private readonly Action<DateTimeZone?> timeZoneChangedAction;

        private IReadOnlyDictionary<string, TimeZoneItemViewModel> items;
        private ObservableCollection<TimeZoneItemViewModel?>? timeZoneList;
        private string? selectedTimeZoneId;
        private TimeZoneItemViewModel? selectedTimeZoneItem;

        public TimeZoneViewModel(Action<DateTimeZone?> timeZoneChangedAction)
        {
            this.timeZoneChangedAction = timeZoneChangedAction;
        }

        public ObservableCollection<TimeZoneItemViewModel?>? TimeZoneList
        {
            get => this.timeZoneList;
            set => SetPropertyValue(ref this.timeZoneList, value);
        }

        public string? SelectedTimeZoneId
        {
            get => this.selectedTimeZoneId;
            set
            {
                // Only a real change re-runs the callback; assigning the same id again does
                // nothing.
                if (SetPropertyValue(ref this.selectedTimeZoneId, value))
                {
                    OnSelectedTimeZoneChanged();
                }
            }
        }

        public TimeZoneItemViewModel? SelectedTimeZoneItem
        {
            get => this.selectedTimeZoneItem;
            private set => SetPropertyValue(ref this.selectedTimeZoneItem, value);
        }

        public void Init(IEnumerable<string> timeZoneIds)
        {
            // ToDictionary throws on a duplicate id.
            this.items = timeZoneIds
                .Where(id => DateTimeZoneProviders.Tzdb.GetZoneOrNull(id) != null)
                .ToDictionary(id => id, id => new TimeZoneItemViewModel(id));

            // Sorted by each item's Offset, not by input order.
            TimeZoneList = new(this.items.Values.OrderBy(item => item.Offset));
        }

        public void SetDefault()
        {
            // The id of this fixed-offset zone matches an item only if Init received that id;
            // otherwise the callback gets null.
            DateTimeZone zone =
                DateTimeZone.ForOffset(Offset.FromTimeSpan(TimeZoneManager.Instance.Offset));
            this.SelectedTimeZoneId = zone.Id;
        }

        private void OnSelectedTimeZoneChanged()
        {
            SelectedTimeZoneItem = SelectedTimeZoneId != null && this.items.ContainsKey(SelectedTimeZoneId)
                ? this.items[SelectedTimeZoneId]
                : null;
            this.timeZoneChangedAction?.Invoke(SelectedTimeZoneItem?.TimeZone);
        }
    }
}
