namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for the permission group name.
	public class TPermissionsGroupName : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the permission group name.</remarks>
		/// <returns>The permission group name.</returns>
		public string name;
	}
}
