/*
 *		TRegistrationFieldStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'registration field status type' data between service and clients.
	/// </summary>
	public class TRegistrationFieldStatus : TBaseTransportObject
	{
		/// <summary>
		/// How a registration field is presented to the user. Each code must match its database
		/// row.
		/// </summary>
		public int invisible;
		public int not_editable;
		public int optional;
		public int required;
	}
}
