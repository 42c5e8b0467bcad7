/*
 *		TUsedGameParameters.cs
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'used game parameters' data between 
	/// service and clients.
	/// </summary>
	public class TUsedGameParameters : TBaseTransportObject
	{
		/// <summary>
		/// Which level a game parameter applies to. Each code must match its database value.
		/// </summary>
		public int game;
		public int machine;
		public int room;
	}
}
