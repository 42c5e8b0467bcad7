/*
 * Holds a timeline group's identifier, parent identifier and caption as untyped objects, with no
 * behavior.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    public class TimelineGroup
    {
        public object Id { get; set; }
        public object ParentId { get; set; }
        public object Caption { get; set; }
    }
}
