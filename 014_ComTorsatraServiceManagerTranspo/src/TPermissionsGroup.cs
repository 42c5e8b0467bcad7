using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Transport layer for the permission group.
	public class TPermissionsGroup : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the date of the last operation with permissions group.</remarks>
		/// <returns>The date of the last operation with permissions group.</returns>
		public DateTime? changeDate;

		/// <remarks>Gets or sets the login of the last operator who operated with permissions group.</remarks>
		/// <returns>The login of the last operator who operated with permissions group.</returns>
		public string changerLogin;

		/// <remarks>Gets or sets a value indicating whether this is a default group.</remarks>
		/// <returns>The group has a default group status.</returns>
		public bool defaultGroup;

		/// <remarks>Gets or sets the name of the permissions group.</remarks>
		/// <returns>The name of the permissions group.</returns>
		public string name;

		/// <remarks>Gets or sets a value indicating whether this is a system default permissions group.</remarks>
		/// <returns>The group is a system.</returns>
		public bool system;

		/// <remarks>Gets or sets the number of users in that permissions group.</remarks>
		/// <returns>The number of users in that permissions group.</returns>
		public long usersNumber;

		/// <remarks>Gets or sets the structure node values.</remarks>
		/// <returns>The structure node values.</returns>
		public TPermissionValue[] values;
	}
}
