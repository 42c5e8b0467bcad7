/*
 *		TRegistrationInfoGroupTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "registration info group types" data between service and clients.
	/// </summary>
	public class TRegistrationInfoGroupTypes : TBaseTransportObject
	{
		/// <summary>
		/// One code per kind of registration info group. Each must equal its database value.
		/// </summary>
		public int declineReasonType;
		public int email;
		public int fullName;
		public int ipAddress;
		public int paymentSystem;
	}
}
