/*
 * Editable administrator record that moves between the transport type TAdminForEdit and the
 * editor. The protected constructor loads every field from a server record. The public one starts
 * a blank record with a given permissions config and an empty role list. ConverToTransport builds
 * the outgoing TAdminForEdit from the current field values.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	internal class BLAdminEditable : BLBaseLogicTransportable<TAdminForEdit>
	{
		#region Constructors

		/// <summary>
		/// New-admin path: no server data exists yet, so role GUIDs start as an empty list rather
		/// than null.
		/// </summary>
		public BLAdminEditable(BLAdminPermissionsConfig adminPermissionsConfig)
		{
			this.adminPermissionsConfig = adminPermissionsConfig;
			roleGuids = new List<BLBaseGUID>();
		}

		protected BLAdminEditable(TAdminForEdit admin, BizLogic.IServer server)
			: base(admin)
		{
			email = admin.email;
			firstName = admin.firstName;
			lastName = admin.lastName;
			loginName = admin.loginName;
			password = admin.password;
			faces = admin.faces;
			adminPermissionsConfig = new BLAdminPermissionsConfig(admin.permissionsConfig);
			// When the role array is empty a fresh empty list is used; otherwise each entry is
			// converted to a BLBaseGUID.
			roleGuids = !CollectionUtils.IsEmpty(admin.roleGuids) ? TLConverterBase.GetGUIDsList(admin.roleGuids) : new List<BLBaseGUID>();
			status = TLConverterBase.GetBaseGUID(admin.status);
		}

		#endregion

		#region Public properties

		public string Email
		{
			get { return email; }
			set { email = value; }
		}

		public string FirstName
		{
			get { return firstName; }
			set { firstName = value; }
		}

		public string LastName
		{
			get { return lastName; }
			set { lastName = value; }
		}

		public string LoginName
		{
			get { return loginName; }
			set { loginName = value; }
		}

		public string FullName => String.Format("{0} {1}", firstName, lastName);

		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		public string[] Faces
		{
			get { return faces; }
			set { faces = value; }
		}

		public BLBaseGUID Status => status;

		public BLAdminPermissionsConfig AdminPermissionsConfig => adminPermissionsConfig;

		/// <summary>
		/// The reference is read-only but the collection is not: callers change roles by adding to
		/// or removing from it, and ConverToTransport reads it back.
		/// </summary>
		public ICollection<BLBaseGUID> RoleGuids => roleGuids;

		#endregion

		#region Protected methods

		#region Overrides of BLBaseLogicTransportable

		/// <summary>
		/// Copies email, login, password, first and last name, faces and the role list into a new
		/// transport object; the role list is converted to a GUID array.
		/// </summary>
		protected override TAdminForEdit ConverToTransport()
		{
			var transport = new TAdminForEdit();
			transport.email = email;
			transport.loginName = loginName;
			transport.password = password;
			transport.firstName = firstName;
			transport.lastName = lastName;
			transport.roleGuids = TLConverter.PrepareGUIDArray(roleGuids);
			transport.faces = faces;
			return transport;
		}

		#endregion

		#endregion

		#region Private members

		private string email;
		private string firstName;
		private string password;
		private string lastName;
		private string loginName;
		private string[] faces;

		private readonly BLAdminPermissionsConfig adminPermissionsConfig;
		private readonly ICollection<BLBaseGUID> roleGuids;
		private readonly BLBaseGUID status;

		#endregion
	}
}
