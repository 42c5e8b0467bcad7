/*
 * Activity window with int start and end times and a weekDays int array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromotionActivityPeriod : TBaseTransportObject
	{
		public int  endTime;
		public int  startTime;
		public int[] weekDays;
	}
}
