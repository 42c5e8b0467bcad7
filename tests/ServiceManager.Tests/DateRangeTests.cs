/*
 * Drives DateTimeRangeViewModel the way its popup does: through the period command or property,
 * the From and To view models, and Apply. Each test builds its own view model with TimeZoneManager
 * and a fresh Messenger, then sets mask "d" and a starting range before acting. The tests then
 * check DateTimeRange, Period, the ValueChanged event, the field's FormattedDateRange text and
 * whether the To date is shown.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// The date-range control's logic (its popup controls are bound to this view model; they use
    /// WPF converters, which Mono does not have).
    /// </summary>
    public class DateRangeTests
    {
        [Fact]
        public void DateRangeReturnsTheChosenPeriodAndTheAppliedDates()
        {
            var viewModel = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
            viewModel.SetMask("d");
            viewModel.SetDateTimeRange(new BLDateTimeRange(RollingPeriodType.Today));
            BLDateTimeRange changed = null;
            // The handler keeps the last range passed to ValueChanged.
            viewModel.ValueChanged += range => changed = range;
            // Today comes from the same TimeZoneManager the view model uses, so the expected dates
            // follow its clock.
            DateTime today = TimeZoneManager.Instance.GetLocalToday();

            // A period button.
            viewModel.SetRollingPeriodCommand.Execute(RollingPeriodType.Yesterday);
            Assert.Equal(RollingPeriodType.Yesterday, viewModel.DateTimeRange.RollingPeriod);
            // For Yesterday, From is today minus one day.
            Assert.Equal(today.AddDays(-1), viewModel.DateTimeRange.From);
            // Same checks that the event passes the view model's own range object, not a copy.
            Assert.Same(viewModel.DateTimeRange, changed);

            // Dates picked in the From and To calendars, then Apply.
            viewModel.FromViewModel.DateTime = new DateTime(2024, 3, 5, 10, 30, 0);
            viewModel.ToViewModel.DateTime = new DateTime(2024, 3, 7, 18, 0, 0);
            // Apply turns the picked dates into a Custom period.
            viewModel.ApplyCommand.Execute(null);
            Assert.Equal(PeriodType.Custom, viewModel.DateTimeRange.Period);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), viewModel.DateTimeRange.From);
            // The end takes in the whole last minute.
            Assert.Equal(new DateTime(2024, 3, 7, 18, 0, 59, 999), viewModel.DateTimeRange.To);
        }

        [Fact]
        public void PopupPeriodChoiceSetsTheRangeAndTheFieldShowsItAsPlainText()
        {
            var viewModel = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
            viewModel.SetMask("d");
            viewModel.SetDateTimeRange(new BLDateTimeRange());
            // With an empty range the field has no text and the To date is shown.
            Assert.Null(viewModel.FormattedDateRange);
            Assert.True(viewModel.IsToDateVisible);

            // The popup's rolling-period list.
            viewModel.RollingPeriod = RollingPeriodType.ThisWeek;
            // Setting the RollingPeriod property updates the range just as the period command
            // does.
            Assert.Equal(RollingPeriodType.ThisWeek, viewModel.DateTimeRange.RollingPeriod);
            Assert.Equal(PeriodType.Rolling, viewModel.Period);
            // A rolling period has no To date, so that date is hidden.
            Assert.False(viewModel.IsToDateVisible);
            Assert.StartsWith("This week ", viewModel.FormattedDateRange);
            // The field text must be plain, with no "<" of markup.
            Assert.DoesNotContain("<", viewModel.FormattedDateRange);

            // Custom dates, applied.
            viewModel.FromViewModel.DateTime = new DateTime(2024, 3, 5);
            viewModel.ToViewModel.DateTime = new DateTime(2024, 3, 7, 10, 0, 0);
            viewModel.ApplyCommand.Execute(null);
            Assert.Equal(PeriodType.Custom, viewModel.Period);
            // Under mask "d" both dates show as dates only, joined by an en dash. The 10:00 time
            // of the To date does not appear.
            Assert.Equal("05.03.2024 – 07.03.2024", viewModel.FormattedDateRange);
        }
    }
}
