namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for permission structure nodes.
	public class TPermissionStructureNode : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the list of permission structure's child nodes.</remarks>
		public TPermissionStructureNode[] children;

		/// <remarks>Gets or sets the permissions' access levels.</remarks>
		public TAccessLevel[] levels;

		/// <remarks>Gets or sets the name of permission structure node.</remarks>
		public string name;
	}
}
