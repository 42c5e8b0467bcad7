namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for permission rule editor condition operations.
	public class TConditionOperation : TBaseTransportObject
	{
		/// <remarks>Gets or sets the number of operation parameters.</remarks> 
		public int argumentsCount;

		/// <remarks>Gets or sets the operation id.</remarks> 
		public string id;

		/// <remarks>Gets or sets the operation title.</remarks>
		public string title;
	}
}
