/*
 * Found-user promotion limit that restricts a promotion to users referred by the chosen users.
 * Searches run through the bean's FindReferrersService, and the chosen users are stored in
 * Promotion.AllowedReferrers.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class AllowedReferrersConverter : BaseFoundUserConverter
	{
		protected override FindMultiUsersService FindMultiUsersService => this.bean.FindReferrersService;

		protected override IReadOnlyList<BLUser> AllowedUsers
		{
			get => this.bean.Promotion.AllowedReferrers;
			set => this.bean.Promotion.AllowedReferrers = value;
		}

		/// <summary>
		/// Unlike AllowedUsersConverter, this limit shows the user type, and its search calls the
		/// objects "users".
		/// </summary>
		protected override bool UserTypeVisible => true;

		protected override string ObjectType => "users";

		public override string ToString()
		{
			return "Allow Only Users Referred by";
		}
	}
}
