/*
 * Converts one player permission setting between its transport form and an editable business
 * object. The constructor turns the allowed and denied group lists into dictionaries from group
 * GUID to name. It stores the boolean default and conflict-resolution values as GUIDs and turns an
 * empty parent GUID into null. ConverToTransport reverses this, sending only the group GUIDs and
 * turning missing booleans into false. The setters let an editor change groups and values between
 * the two conversions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions
{
	internal class BLPlayerPermissionSetting : BLBaseLogicTransportable<TPlayerPermissionSettings>
	{
		private readonly string name;
		private readonly BLBaseGUID parentGuid;
		/// <summary>
		/// Keyed by group GUID with the group name as value; stays null when the transport list is
		/// null.
		/// </summary>
		private IDictionary<BLBaseGUID, string> allowedGroups;
		private IDictionary<BLBaseGUID, string> deniedGroups;
		private BLBaseGUID conflictResolving;
		private BLBaseGUID defaultValue;

		protected BLPlayerPermissionSetting(TPlayerPermissionSettings transport, IServer server)
			:base(transport)
		{
			if (transport.allowedGroups != null)
			{
				// ToDictionary throws if the transport list holds the same group GUID twice.
				allowedGroups = transport.allowedGroups.Select(
					group => new BLPlayerGroupName(group, server)).ToDictionary(group => group.Guid, group => group.Name);
			}

			if (transport.deniedGroups != null)
			{
				deniedGroups = transport.deniedGroups.Select(
					group => new BLPlayerGroupName(group, server)).ToDictionary(group => group.Guid, group => group.Name);
			}

			name = transport.name;
			// Booleans are held as GUIDs, the same key type as the allowed/denied dictionary in
			// PlayerPermissionsBean.
			defaultValue = TLConverter.GetBooleanGuid(transport.defaultValue);
			conflictResolving = TLConverter.GetBooleanGuid(transport.conflictResolving);
			parentGuid = TLConverterBase.GetBaseGUID(transport.parentGuid);
			// A null result stays null, because null == true is false, and an empty GUID also
			// becomes null, so callers check only for null.
			if (parentGuid?.IsEmpty == true)
			{
				parentGuid = null;
			}
		}
		/// <summary>
		/// Always returns a list, empty when the input is null or empty.
		/// </summary>
		private ICollection<BLBaseGUID> GetGroupIds(TPlayerGroupName[] playerGroupNames)
		{
			ICollection<BLBaseGUID> permissionIds = new List<BLBaseGUID>();
			if (!CollectionUtils.IsEmpty(playerGroupNames))
			{
				foreach (TPlayerGroupName playerGroupName in playerGroupNames)
				{
					permissionIds.Add(TLConverterBase.GetBaseGUID(playerGroupName.guid));
				}
			}

			return permissionIds;
		}
		public string Name
		{
			get { return name; }
		}

		public IDictionary<BLBaseGUID, string> AllowedGroups
		{
			get { return allowedGroups; }
			set { allowedGroups = value; }
		}

		public BLBaseGUID ConflictResolving
		{
			get { return conflictResolving; }
			set { conflictResolving = value; }
		}

		public BLBaseGUID DefaultValue
		{
			get { return defaultValue; }
			set { defaultValue = value; }
		}

		public IDictionary<BLBaseGUID, string> DeniedGroups
		{
			get { return deniedGroups; }
			set { deniedGroups = value; }
		}

		public BLBaseGUID ParentGuid
		{
			get { return parentGuid; }
		}

		/// <summary>
		/// Returns null rather than an empty array; otherwise each GUID becomes an entry with only
		/// guid set, so two keys give a two-element array.
		/// </summary>
		private static TPlayerGroupName[] PreparePermissionIds(ICollection<BLBaseGUID> permissionIds)
		{
			if (CollectionUtils.IsEmpty(permissionIds))
			{
				return null;
			}
			TPlayerGroupName[] transportPermissionIds = new TPlayerGroupName[permissionIds.Count];
			var i = 0;
			foreach (BLBaseGUID guid in permissionIds)
			{
				transportPermissionIds[i++] = new TPlayerGroupName { guid = TLConverter.PrepareGuid(guid) };
			}

			return transportPermissionIds;
		}

		/// <summary>
		/// Group names are not sent, and a bool that PrepareNullableBool cannot produce becomes
		/// false.
		/// </summary>
		protected override TPlayerPermissionSettings ConverToTransport()
		{
			return new TPlayerPermissionSettings
			{
				name = name,
				defaultValue = TLConverter.PrepareNullableBool(defaultValue) ?? false,
				conflictResolving = TLConverter.PrepareNullableBool(conflictResolving) ?? false,
				allowedGroups = PreparePermissionIds(allowedGroups.Keys),
				deniedGroups = PreparePermissionIds(deniedGroups.Keys)
			};
		}
	}
}
