namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Server returns this object for the RegistrationSettings.Fields list.
	//In the request, this object will be ignored.
	public class TRegistrationField : TBaseTransportObject
	{
		/// <remarks>Gets or sets a value indicating whether this field is changeable.</remarks>
		/// <returns>The field is changeable.</returns>
		public bool changeable;

		/// <remarks>Gets or sets the name of the field to configure.</remarks>
		/// <returns>The name of the field.</returns>
		public string name;

		/// <remarks>Gets or sets the profile status of the field.</remarks>
		/// <returns>The profile status of the field.</returns>
		public TGuid profileStatus;

		/// <remarks>Gets or sets the profile statuses range for the field.</remarks>
		/// <returns>The range of profile statuses.</returns>
		public TGuid[] profileStatusesRange;

		/// <remarks>Gets or sets the profile statuses range for the field when using email confirmation.</remarks>
		/// <returns>The range of profile statuses.</returns>
		public TGuid[] profileStatusesRangeForEmailConfirmation;

		/// <remarks>Gets or sets the registration status of the field.</remarks>
		/// <returns>The registration status of the field.</returns>
		public TGuid registrationStatus;

		/// <remarks>Gets or sets the registration statuses range for the field.</remarks>
		/// <returns>The range of registration statuses.</returns>
		public TGuid[] registrationStatusesRange;

		/// <remarks>Gets or sets the registration statuses range for the field when using email confirmation.</remarks>
		/// <returns>The range of registration statuses.</returns>
		public TGuid[] registrationStatusesRangeForEmailConfirmation;
	}
}
