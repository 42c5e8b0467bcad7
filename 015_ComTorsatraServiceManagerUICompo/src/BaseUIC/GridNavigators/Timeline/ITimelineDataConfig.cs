using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    /// <summary>
    /// What a timeline report shows of its objects: captions, labels, the link field and how an
    /// object fills its item and its group.
    /// </summary>
    public interface ITimelineDataConfig
    {
        string CategoryCaption { get; }

        string PrevCaption { get; }

        string NextCaption { get; }

        IReadOnlyList<TimelineLabel> Labels { get; }

        string LinkName { get; }

        void UpdateTimelineGroup(TimelineGroup timelineGroup, BLBase obj);

        void UpdateTimelineItem(TimelineItem timelineItem, BLBase obj);
    }
}
