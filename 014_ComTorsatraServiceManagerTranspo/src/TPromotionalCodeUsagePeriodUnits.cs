/*
 *		TPromotionalCodeUsagePeriodUnits.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'prmotional code usage type' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TPromotionalCodeUsagePeriodUnits : TBaseTransportObject
	{
		/// <summary>
		/// These unit codes are passed to stored functions as parameters, so any change here has to
		/// be made in the database functions too.
		/// </summary>
		public int DAYS;
		public int HOURS;
		public int MONTHS;
		public int WEEKS;
	}
}
