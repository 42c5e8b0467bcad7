/*
 *		TUserAccessRuleStatuses.cs
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'user access rule statuses' data between 
	/// service and clients.
	/// </summary>
	public class TUserAccessRuleStatuses : TBaseTransportObject
	{
		/// <summary>
		/// An access rule is either active or inactive. Both codes come from the database.
		/// </summary>
		public int active;
		public int inactive;
	}
}
