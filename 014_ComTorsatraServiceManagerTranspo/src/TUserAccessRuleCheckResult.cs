namespace Com.Torsatra.ServiceManager.TransportLayer
{
	// Available in release version since 5.0.
	/// <summary>
	/// Transport layer for user access rule check result.
	/// </summary>
	public class TUserAccessRuleCheckResult : TIdentifiableTransportObject
	{
		/// <summary>
		/// Gets or sets a value indicating whether access rule is fulfilled.
		/// </summary>
		/// <value>
		/// If true - access rule is fulfilled.
		/// If false - access rule not fulfilled.
		/// </value>
		public bool allowed;

		/// <summary>
		/// Gets or sets access rule name.
		/// </summary>
		public string name;
	}
}
