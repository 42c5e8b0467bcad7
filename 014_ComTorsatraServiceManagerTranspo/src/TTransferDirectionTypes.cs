/*
 *		TTransferDirectionTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "transfer direction types" data between service and clients.
	/// </summary>
	public class TTransferDirectionTypes : TBaseTransportObject
	{
		/// <summary>
		/// A transfer is either incoming or outgoing. Both codes come from the database.
		/// </summary>
		public int incoming;
		public int outgoing;
	}
}
