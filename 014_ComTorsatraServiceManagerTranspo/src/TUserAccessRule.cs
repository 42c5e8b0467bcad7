using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for permission rules.
	public class TUserAccessRule : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the rule access area.</remarks>
		public TGuid accessArea;

		/// <remarks>Gets or sets the list of access rule denial messages.</remarks>
		public TUserAccessRuleDenialMessage[] denialMessages;

		/// <remarks>Gets or sets the date of the last operation with access rule.</remarks>
		/// <returns>The date of the last operation with access rule.</returns>
		public DateTime? lastChangedDate;

		/// <remarks>Gets or sets the id of the last operator who operated with access rule.</remarks>
		public TGuid lastChangerId;

		/// <remarks>Gets or sets the login of the last operator who operated with access rule.</remarks>
		public string lastChangerLogin;

		/// <remarks>Gets or sets the name of the access rule.</remarks>
		public string name;

		/// <remarks>Gets or sets the code of the access rule.</remarks>
		public string ruleCode;

		/// <remarks>Gets or sets the access rule status.</remarks>
		/// <returns>Available values - ENABLED (1), DISABLED (0).</returns>
		public TGuid status;

		/// <remarks>Gets or sets a value indicating whether this rule is user session dependent.</remarks>
		public bool userSessionDependent;

		/// <remarks>Gets or sets the rule user type.</remarks>
		public TGuid userType;
	}
}
