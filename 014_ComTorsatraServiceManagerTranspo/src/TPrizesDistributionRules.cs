/*
 *		TPrizesDistributionRules.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "prizes distribution rules" data between service and clients.
	/// </summary>
	public class TPrizesDistributionRules : TBaseTransportObject
	{
		/// <summary>
		/// One code per rule for distributing a prize pool. Each must equal its database value.
		/// Field names are serialized as written.
		/// </summary>
		public int HALF_EQUALLY_HALF_BY_CHIPS;
		public int LOWEST_PRIZE_REST_BY_CHIPS;
		public int RETURN_CONTRIBUTIONS;
		public int TAKE_PRIZE_POOL_TO_HOUSE;
		public int TICKET_TO_ALL;
	}
}
