/*
 *		TSlotMachineAvailabilityTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "slot machine availability types" data between service and clients.
	/// </summary>
	public class TSlotMachineAvailabilityTypes : TBaseTransportObject
	{
		/// <summary>
		/// Where a slot machine is available. Each code must match its database row.
		/// </summary>
		public int LOBBY;
		public int WEBPOOL;
	}
}
