/*
 *		TTournamentStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament statuses" data between service and clients.
	/// </summary>
	public class TTournamentStatuses : TBaseTransportObject
	{
		/// <summary>
		/// The full set of tournament states, including three separate canceled codes and UNKNOWN.
		/// Each code must equal its database value, and clients match on these names exactly, so
		/// renaming one breaks them.
		/// </summary>
		public int ANNOUNCED;
		public int CANCELED_AFTER_START;
		public int CANCELED_BEFORE_START;
		public int CANCELED_NOT_PAID;
		public int CANCELLING;
		public int COMPLETED;
		public int CREATED;
		public int DEALING;
		public int LATE_REGISTRATION;
		public int PAUSED;
		public int REGISTERING;
		public int RUNNING;
		public int SEATING;
		public int UNKNOWN;
	}
}
