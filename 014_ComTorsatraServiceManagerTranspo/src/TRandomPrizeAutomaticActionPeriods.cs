/*
 *		TRandomPrizeAutomaticActionPeriods.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'random prize automatic action period' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TRandomPrizeAutomaticActionPeriods : TBaseTransportObject
	{
		/// <summary>
		/// Period unit codes passed to stored functions. Changing a value needs the same change in
		/// the database functions.
		/// </summary>
		public int DAYS;
		public int HOURS;
		public int MINUTES;
		public int MONTHS;
		public int WEEKS;
	}
}
