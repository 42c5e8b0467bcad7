/*
 *		TTournamentScheduleType.cs, .swf
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament schedule type" data between service and clients.
	/// </summary>
	public class TTournamentScheduleType : TBaseTransportObject
	{
		/// <summary>
		/// How often a tournament repeats. These are stored function parameter codes, and the
		/// database must hold the same values.
		/// </summary>
		public int daily;
		public int hourly;
		public int monthly;
		public int never;
		public int once;
		public int weekly;
	}
}
