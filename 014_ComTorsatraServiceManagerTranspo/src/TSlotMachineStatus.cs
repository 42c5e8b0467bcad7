/*
 *		TSlotMachineStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "slot machine status" data between service and clients.
	/// </summary>
	public class TSlotMachineStatus : TBaseTransportObject
	{
		/// <summary>
		/// Occupancy states of a slot machine. All three codes come from the database.
		/// </summary>
		public int free;
		public int occupied;
		public int reserved;
	}
}
