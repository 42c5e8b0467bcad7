/*
 * Maps each of the eleven player attribute types to its GUID from the server's type id set.
 * PlayerAttributeSettings uses it to turn a transport type GUID into a PlayerAttributeType. An
 * enum member added later has no GUID here until an entry is added.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	internal class PlayerAttributeTypeEnumConverter
		: GuidEnumConverter<PlayerAttributeType>
	{
		/// <summary>
		/// The Lifetime and Rolling variant of each class are separate types with separate GUIDs,
		/// so both must appear in the map.
		/// </summary>
		public PlayerAttributeTypeEnumConverter(PlayerAttributeTypeIds playerAttributeTypeIds)
			: base(new Dictionary<PlayerAttributeType, BLBaseGUID>
				{
					{ PlayerAttributeType.DepositorClassLifetime, playerAttributeTypeIds.DepositorClassLifetime },
					{ PlayerAttributeType.DepositorClassRolling, playerAttributeTypeIds.DepositorClassRolling },
					{ PlayerAttributeType.FavoriteGame, playerAttributeTypeIds.FavoriteGame },
					{ PlayerAttributeType.FavoriteGameKind, playerAttributeTypeIds.FavoriteGameKind },
					{ PlayerAttributeType.GainlossClassLifetime, playerAttributeTypeIds.GainlossClassLifetime },
					{ PlayerAttributeType.GainlossClassRolling, playerAttributeTypeIds.GainlossClassRolling },
					{ PlayerAttributeType.GamerStyle, playerAttributeTypeIds.GamerStyle },
					{ PlayerAttributeType.RevenueClassLifetime, playerAttributeTypeIds.RevenueClassLifetime },
					{ PlayerAttributeType.RevenueClassRolling, playerAttributeTypeIds.RevenueClassRolling },
					{ PlayerAttributeType.WithdrawerClassLifetime, playerAttributeTypeIds.WithdrawerClassLifetime },
					{ PlayerAttributeType.WithdrawerClassRolling, playerAttributeTypeIds.WithdrawerClassRolling }
				})
		{
		}
	}
}
