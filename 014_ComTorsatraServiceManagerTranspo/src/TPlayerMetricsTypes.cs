/*
 *		TPlayerMetricsTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'player metrics types' data between service and clients.
	/// </summary>
	public class TPlayerMetricsTypes : TBaseTransportObject
	{
		/// <summary>
		/// Three metric kinds. Each value must equal the database code, and a field left unassigned
		/// reads as 0.
		/// </summary>
		public int gainLoss;
		public int rake;
		public int uap;
	}
}
