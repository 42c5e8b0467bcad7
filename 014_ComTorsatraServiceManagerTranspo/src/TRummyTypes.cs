/*
 *		TRummyTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "rummy types" data between service and clients.
	/// </summary>
	public class TRummyTypes : TBaseTransportObject
	{
		/// <summary>
		/// Rummy scoring variants. Each code comes from the database.
		/// </summary>
		public int points;
		public int rounds;
	}
}
