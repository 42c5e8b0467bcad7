/*
 * Filter for the administrators report, shown without paging. Users pick statuses, a role name,
 * faces and a login mask. GetTransport turns these into a TAdminsFilter, passing each value
 * through the matching TLConverter Prepare method, and GetOrderProperties sets the order in which
 * the filter fields appear.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	[Serializable]
	[NoPaging]
	[ClassVersion("1.2")]
	internal class BLAdminsFilter : BLReportBaseFilter
	{
		#region Constructors

		protected BLAdminsFilter()
		{
		}

		protected BLAdminsFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Serialization constructor. Only the base class reads from the serialization info; this
		/// class restores no fields of its own.
		/// </summary>
		protected BLAdminsFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		#endregion

		#region Public properties

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Status
		{
			get { return status; }
			set { status = value; }
		}

		[FilterCategory]
		[DisplayText("Role")]
		[EditMaskString(EditMaskKeys.SearchString)]
		public string RoleName
		{
			get { return roleName; }
			set { roleName = value; }
		}

		[FilterCategory]
		[DisplayText("Faces")]
		public FaceFilter Faces
		{
			get { return faces; }
			set { faces = value; }
		}

		[FilterCategory]
		[DisplayText("Admin")]
		[EditMaskString(EditMaskKeys.UserNameFilter)]
		public string AdminLogin
		{
			get { return adminLogin; }
			set { adminLogin = value; }
		}

		#endregion

		#region Overrides of BLReportBaseFilter

		public override object GetTransport()
		{
			var transport = new TAdminsFilter();
			// Status choices go out as a GUID array and faces as an array of network names, while
			// the two text masks are prepared as strings.
			transport.status = TLConverter.PrepareGUIDArray(status);
			transport.adminLogin = TLConverter.PrepareString(adminLogin);
			transport.roleName = TLConverter.PrepareString(roleName);
			transport.faces = TLConverter.PrepareNetworkNamesArray(faces);
			return transport;
		}

		public override string[] GetOrderProperties()
		{
			return new[] { nameof(AdminLogin), nameof(RoleName), nameof(Faces), nameof(Status) };
		}

		#endregion

		#region Private members

		/// <summary>
		/// The attribute ties the status list to the "DYID_ADMIN_STATUS" dictionary, the same one
		/// BLAdmin uses to show an admin's status.
		/// </summary>
		[DictionarySelector("DYID_ADMIN_STATUS", true)]
		private ListSelector status;
		private string adminLogin;
		private string roleName;
		private FaceFilter faces;

		#endregion
	}
}
