/*
 * Converts business objects into timeline items and category groups through an injected config,
 * and keeps a map from each item back to its source object. AddObjects builds one item per object
 * and one group per distinct GroupId, taking each group from the first object that carries that
 * id. Item times are converted to local time, and the earliest raw start is tracked for StartDate.
 * ApplyData later recomputes every item from its stored source object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    public class TimelineReportData : BaseReportData {
        readonly ITimelineDataConfig timelineDataConfig;

        readonly List<TimelineItem> timelineItems;
        readonly List<TimelineGroup> timelineCategories;
        /// <summary>
        /// DateTime.MinValue marks it as unset. It holds the start before conversion, and StartDate
        /// converts it when read.
        /// </summary>
        DateTime minStartDate;

        /// <summary>
        /// Lets ApplyData find the business object behind each item so the item can be rebuilt from
        /// it.
        /// </summary>
        readonly IDictionary<TimelineItem, BLBase> objects;

        public TimelineReportData(ITimelineDataConfig timelineDataConfig, Type typeObject, IReadOnlyList<IServer> servers, INavigationService navigationService, ISessionEnvironment sessionEnvironment) : base(typeObject, servers, navigationService, sessionEnvironment) {
            this.timelineItems = new List<TimelineItem>();
            this.timelineCategories = new List<TimelineGroup>();
            this.timelineDataConfig = timelineDataConfig;
            this.objects = new Dictionary<TimelineItem, BLBase>();
        }

        public DateTime StartDate {
            get => this.ConvertDateTime(this.minStartDate);
        }
        public string CategoryCaption {
            get => this.timelineDataConfig.CategoryCaption;
        }
        public string PrevCaption {
            get => this.timelineDataConfig.PrevCaption;
        }
        public string NextCaption {
            get => this.timelineDataConfig.NextCaption;
        }
        public IReadOnlyList<TimelineLabel> Labels {
            get => this.timelineDataConfig.Labels;
        }


        /// <summary>
        /// One week after the current local time, whatever the data contains.
        /// </summary>
        public DateTime EndDate {
            get => TimeZoneManager.Instance.GetLocalNow() + TimeSpan.FromDays(7);
        }

        public bool IsFilled { get => this.timelineItems.Any(); }

        public string LinkName {
            get => this.timelineDataConfig.LinkName;
        }

        /// <summary>
        /// Every item must have an entry in objects, or the lookup throws. The earliest start is
        /// reset first, so it reflects only the recomputed values.
        /// </summary>
        public void ApplyData() {
            this.minStartDate = DateTime.MinValue;
            foreach(var timelineItem in this.timelineItems) {
                this.UpdateTimelineItem(timelineItem, this.objects[timelineItem]);
            }
        }

        /// <summary>
        /// For objects with group ids A, B, A, this produces three items and two groups, with group
        /// A built from the first object.
        /// </summary>
        public void AddObjects(IReadOnlyList<BLBase> objects) {
            this.timelineItems.Clear();
            this.timelineCategories.Clear();
            this.minStartDate = DateTime.MinValue;

            var idCategories = new List<object>();
            foreach(var obj in objects) {
                var timelineItem = new TimelineItem();
                this.timelineItems.Add(timelineItem);
                this.UpdateTimelineItem(timelineItem, obj);

                var groupId = timelineItem.GroupId;
                if (!idCategories.Contains(groupId)) {
                    idCategories.Add(groupId);

                    var timelineCategory = new TimelineGroup();
                    this.timelineCategories.Add(timelineCategory);
                    this.timelineDataConfig.UpdateTimelineGroup(timelineCategory, obj);
                }

                this.objects.Add(timelineItem, obj);
            }
        }

        /// <summary>
        /// The start is captured before conversion, so minStartDate compares raw values. For
        /// example, raw starts of 10:00 then 08:00 leave 08:00 as the minimum.
        /// </summary>
        void UpdateTimelineItem(TimelineItem timelineItem, BLBase obj) {
            this.timelineDataConfig.UpdateTimelineItem(timelineItem, obj);

            var start = timelineItem.Start;

            timelineItem.Start = this.ConvertDateTime(start);
            timelineItem.End = this.ConvertDateTime(timelineItem.End);

            if(this.minStartDate == DateTime.MinValue || this.minStartDate > start) {
                this.minStartDate = start;
            }
        }

        DateTime ConvertDateTime(DateTime dateTime) {
            return TimeZoneManager.Instance.GetLocal(dateTime);
        }

        /// <summary>
        /// AsReadOnly wraps the live list, so the view reflects later changes to it.
        /// </summary>
        public IReadOnlyList<TimelineItem> TimelineItems => this.timelineItems.AsReadOnly();
        public IReadOnlyList<TimelineGroup> TimelineCategories => this.timelineCategories.AsReadOnly();

        /// <summary>
        /// Clears the object map as well as both lists.
        /// </summary>
        public void ClearData() {
            this.objects.Clear();
            this.timelineItems.Clear();
            this.timelineCategories.Clear();
        }
    }
}
