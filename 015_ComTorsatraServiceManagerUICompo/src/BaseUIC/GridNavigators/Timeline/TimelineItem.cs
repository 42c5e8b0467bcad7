/*
 * Plain data for one timeline entry: a group reference, caption, description, start and end times,
 * and a label number. These are held as settable properties with no validation.
 */
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    public class TimelineItem
    {
        public object Id { get; set; }
        public object GroupId { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int LabelId { get; set; }
    }
}
