/*
 * Summarises a schedule timeline for display: how many starts are shown, how many exist in total
 * and when the last one is. SetScheduleTimeline fills the values and their visibility flags from a
 * BLScheduleTimeline. SetTimeZone must be called first so that the last start can be converted to
 * a local date.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline
{
    internal class NearestStartsViewModel : BaseViewModel
    {
        /// <summary>
        /// Upper bound on how many rows are reported as shown, whatever the size of the timeline.
        /// </summary>
        private readonly int maxShownStartsCount;

        private int shownStartsCount;
        private bool shownStartsCountVisible;

        private int totalStartsCount;
        private bool totalStartsCountVisible;

        private DateTime lastStartDate;
        private bool lastStartDateVisible;

        private DateTimeZone timeZone;

        public NearestStartsViewModel(int maxShownStartsCount)
        {
            this.maxShownStartsCount = maxShownStartsCount;
        }

        public int ShownStartsCount
        {
            get => shownStartsCount;
            set => SetPropertyValue(ref shownStartsCount, value);
        }

        public bool ShownStartsCountVisible
        {
            get => shownStartsCountVisible;
            set => SetPropertyValue(ref shownStartsCountVisible, value);
        }

        public int TotalStartsCount
        {
            get => totalStartsCount;
            set => SetPropertyValue(ref totalStartsCount, value);
        }

        public bool TotalStartsCountVisible
        {
            get => totalStartsCountVisible;
            set => SetPropertyValue(ref totalStartsCountVisible, value);
        }

        public DateTime LastStartDate
        {
            get => lastStartDate;
            set => SetPropertyValue(ref lastStartDate, value);
        }

        public bool LastStartDateVisible
        {
            get => lastStartDateVisible;
            set => SetPropertyValue(ref lastStartDateVisible, value);
        }

        public void SetTimeZone(DateTimeZone timeZone)
        {
            this.timeZone = timeZone;
        }

        /// <summary>
        /// Only the visibility flags are cleared; the counts and date keep their last values.
        /// </summary>
        public void Hide()
        {
            ShownStartsCountVisible = false;
            TotalStartsCountVisible = false;
            LastStartDateVisible = false;
        }

        public void SetScheduleTimeline(BLScheduleTimeline scheduleTimeline)
        {
            // For example, 12 rows with a maximum of 10 shows 10; if StartsCount is 40, the total
            // is also shown because it exceeds 10.
            ShownStartsCount = Math.Min(scheduleTimeline.Rows.Count, maxShownStartsCount);
            ShownStartsCountVisible = ShownStartsCount > 0;
            TotalStartsCount = scheduleTimeline.StartsCount;
            TotalStartsCountVisible = TotalStartsCount > ShownStartsCount;
            LastStartDateVisible = scheduleTimeline.LastStartDate.HasValue;
            // LastStartDate is left unchanged when the timeline has no last start, and only its
            // visibility flag is cleared.
            if (scheduleTimeline.LastStartDate.HasValue)
            {
                // Uses the zone from SetTimeZone; it needs a zone to be set before this call.
                LastStartDate = scheduleTimeline.LastStartDate.Value.InZone(timeZone).ToDateTimeUnspecified();
            }
        }
    }
}
