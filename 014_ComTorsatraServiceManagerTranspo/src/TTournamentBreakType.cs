/*
 *		TTournamentBreakType.cs, .swf
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament break type" data between service and clients.
	/// </summary>
	public class TTournamentBreakType : TBaseTransportObject
	{
		/// <summary>
		/// Whether breaks are triggered by level, by time, or not at all. These are stored function
		/// parameter codes.
		/// </summary>
		public int byLevel;
		public int byTime;
		public int none;
	}
}
