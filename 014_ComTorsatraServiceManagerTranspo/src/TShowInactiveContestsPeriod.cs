/*
 *		TShowInactiveContestsPeriod.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'contest show inactive period' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TShowInactiveContestsPeriod : TBaseTransportObject
	{
		/// <summary>
		/// Only days and hours are supported. These are stored function parameters, so the database
		/// must agree with them.
		/// </summary>
		public int DAYS;
		public int HOURS;
	}
}
