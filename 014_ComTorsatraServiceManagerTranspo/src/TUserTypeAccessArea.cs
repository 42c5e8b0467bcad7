namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for user access area.
	public class TUserTypeAccessArea : TBaseTransportObject
	{
		/// <remarks>Gets or sets the rule access area.</remarks>
		public TGuid accessArea;

		/// <remarks>Gets or sets access area user type.</remarks>
		public TGuid userType;
	}
}
