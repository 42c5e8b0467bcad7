/*
 *		TTicketAutoUsagePolicy.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "ticket auto usage policy" data between service and clients.
	/// </summary>
	public class TTicketAutoUsagePolicy : TBaseTransportObject
	{
		/// <summary>
		/// The policies for using a ticket automatically. Each code must equal its database value.
		/// </summary>
		public int DO_NOT_USE;
		public int REPLACE_OLD_ONE_IF_NEW_STACK_IS_LARGER;
		public int USE_FOR_ADDITIONAL_BUY_IN;
	}
}
