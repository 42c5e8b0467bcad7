/*
 *		TRequestedReportStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "requested report statuses" data between service and clients.
	/// </summary>
	public class TRequestedReportStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Status codes for a requested report. Each must equal its database value.
		/// </summary>
		public int canceled;
		public int completed;
		public int error;
		public int processing;
	}
}
