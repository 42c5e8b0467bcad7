/*
 *		TTournamentEntryType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "Tournament Entry Types" data between service and clients.
	/// </summary>
	public class TTournamentEntryType : TBaseTransportObject
	{
		/// <summary>
		/// Entry modes for a tournament. Each code must match its database row.
		/// </summary>
		public int MULTI_ENTRY;
		public int RE_ENTRY;
		public int SINGLE;
	}
}
