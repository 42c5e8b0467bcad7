/*
 * Business-side model of an admin access role, made of a group, a name and a list of permission
 * strings. It is built from a TAdminAccessRoleConfig and converted back into one.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common
{
	internal class BLAdminAccessRoleConfig : BLBaseLogicTransportable<TAdminAccessRoleConfig>
	{
		private string group;

		private string name;

		private List<string> permissions;

		public string Group
		{
			get
			{
				return group;
			}
			set
			{
				group = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public List<string> Permissions
		{
			get
			{
				return permissions;
			}
			set
			{
				permissions = value;
			}
		}

		public BLAdminAccessRoleConfig()
		{
			// A newly created role starts with an empty, non-null permission list.
			permissions = new List<string>();
		}

		public BLAdminAccessRoleConfig(TAdminAccessRoleConfig adminAccessRoleConfig)
			: base(adminAccessRoleConfig)
		{
			group = adminAccessRoleConfig.@group;
			name = adminAccessRoleConfig.name;
			// The transport array is copied into a new list, so later edits do not write into the
			// transport. Whenever CollectionUtils.IsEmpty reports the array as empty, a new empty
			// list is used instead.
			permissions = ((!CollectionUtils.IsEmpty(adminAccessRoleConfig.permissions)) ? new List<string>(adminAccessRoleConfig.permissions) : new List<string>());
		}

		/// <summary>
		/// The server argument is ignored; this overload only delegates to the transport
		/// constructor.
		/// </summary>
		protected BLAdminAccessRoleConfig(TAdminAccessRoleConfig adminAccessRoleConfig, IServer server)
			: this(adminAccessRoleConfig)
		{
		}

		/// <summary>
		/// Copies the current values into a new transport object, with Permissions turned into a
		/// fresh array.
		/// </summary>
		protected override TAdminAccessRoleConfig ConverToTransport()
		{
			return new TAdminAccessRoleConfig
			{
				name = name,
				@group = group,
				permissions = permissions.ToArray()
			};
		}

		/// <summary>
		/// The role's text form is its name alone.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}
}
