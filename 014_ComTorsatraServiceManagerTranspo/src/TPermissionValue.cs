namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for permission value.
	public class TPermissionValue : TBaseTransportObject
	{
		/// <remarks>Gets or sets the permission access level guid.</remarks>
		public TGuid accessLevelId;

		/// <remarks>Gets or sets the permission guid.</remarks>
		public TGuid permissionId;
	}
}
