namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for permission rule editor condition objects.
	public class TConditionObject : TBaseTransportObject
	{
		/// <remarks>Gets or sets the object access areas.</remarks>
		public TGuid[] accessAreas;

		/// <remarks>Gets or sets the object id.</remarks> 
		public string id;

		/// <remarks>Gets or sets the object operations.</remarks>
		public TConditionOperation[] operations;

		/// <remarks>Gets or sets the object title.</remarks>
		public string title;

		/// <remarks><para>Gets or sets the type of the object.</para>The type of the object can be Logic (0), Time (1) or User (2).</remarks>
		public int type;
	}
}
