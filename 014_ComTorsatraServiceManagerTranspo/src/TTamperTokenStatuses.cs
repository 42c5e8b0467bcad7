/*
 *		TTamperTokenStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tamper token statuses" data between service and clients.
	/// </summary>
	public class TTamperTokenStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Lifecycle codes for a tamper token, including separate resolved variants of the error
		/// states. Each must match the database.
		/// </summary>
		public int active;
		public int cannot_obtain_new_token_active;
		public int cannot_obtain_new_token_resolved;
		public int closed;
		public int closing_error;
		public int closing_error_resolved;
	}
}
