/*
 * Timeline data: an array of TDateTime rows, a lastStartDate and an int startsCount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TScheduleTimeline
    {
        public TDateTime lastStartDate;
        public TDateTime[] rows;
        public int startsCount;
    }
}
