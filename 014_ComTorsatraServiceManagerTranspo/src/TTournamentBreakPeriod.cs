/*
 *		TTournamentBreakPeriod.cs, .swf
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament break period" data between service and clients.
	/// </summary>
	public class TTournamentBreakPeriod : TBaseTransportObject
	{
		/// <summary>
		/// Break lengths passed to stored functions. Changing a value requires the same change in
		/// the database.
		/// </summary>
		public int halfHour;
		public int hour;
		public int tenMinutes;
	}
}
