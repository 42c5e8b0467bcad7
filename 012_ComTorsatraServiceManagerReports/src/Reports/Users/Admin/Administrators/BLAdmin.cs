/*
 * Report row model for one administrator. The protected constructor copies the transport record's
 * fields into read-only properties, wraps faces in a FacesString, and resolves the status through
 * the "DYID_ADMIN_STATUS" dictionary for the given server. Attributes on each property supply its
 * label, description and category, and GetOrderProperties fixes the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	[ClassVersion("1.7")]
	internal class BLAdmin : Base.BLReportBase
	{
		#region Constructor

		protected BLAdmin(TransportLayer.TAdmin admin, BizLogic.IServer server)
			: base(admin, server)
		{
			Email = admin.email;
			LoginName = admin.loginName;
			FirstName = admin.firstName;
			LastName = admin.lastName;
			var faces = admin.faces;
			FacesString = new FacesString(faces, server);
			Status = TLConverter.GetTypesSelector("DYID_ADMIN_STATUS", server, admin.status);
		}

		/// <summary>
		/// Leaves every property null, because only the transport constructor fills them.
		/// </summary>
		protected BLAdmin()
		{
		}

		#endregion

		#region Public properties

		[DescriptionText("Admin email")]
		[CommonCategory]
		[DisplayText("Email")]
		public string Email { get; }

		[DescriptionText("Admin first name")]
		[CommonCategory]
		[DisplayText("First name")]
		public string FirstName { get; }

		[DescriptionText("Admin last name")]
		[CommonCategory]
		[DisplayText("Last name")]
		public string LastName { get; }

		[DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
		[CommonCategory]
		[DisplayText("Admin")]
		public string LoginName { get; }

		[CommonCategory]
		[DisplayText("Faces")]
		[Feature(FeatureKeys.FACES_ADMINS)]
		public FacesString FacesString { get; }

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status { get; }

		/// <summary>
		/// Joins the names with a space, so "Ann" and "Lee" give "Ann Lee"; string concatenation
		/// treats a null part as empty.
		/// </summary>
		public string FullName => FirstName + " " + LastName;

		#endregion

		#region Overrides of BLReportBase

		public override string GetCaption()
		{
			return FirstName + " " + LastName;
		}

		public override string[] GetOrderProperties()
		{
			// nameof keeps these entries matched to the property names if a property is renamed.
			return new[]
				   {
						nameof(LoginName),
						nameof(FirstName),
						nameof(LastName),
						nameof(Email),
						nameof(FacesString),
						nameof(Status)
				   };
		}

		#endregion
	}
}
