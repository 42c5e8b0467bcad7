/*
 * Maps each of the three CasinoGameClientAppearanceType values to the server GUID held for it in
 * GameClientAppearanceGameTypeId, and gives this table to the GuidEnumConverter base. The
 * dictionary is built by a static helper because a constructor's base arguments cannot use
 * instance members.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	public class CasinoGameClientAppearanceTypeEnumConverter : GuidEnumConverter<CasinoGameClientAppearanceType>
	{
		public CasinoGameClientAppearanceTypeEnumConverter(GameClientAppearanceGameTypeId appearanceGameTypeId)
			: base(CreateEnum(appearanceGameTypeId))
		{
		}

		private static IReadOnlyDictionary<CasinoGameClientAppearanceType, BLBaseGUID> CreateEnum(
			GameClientAppearanceGameTypeId appearanceGameTypeId) => new Dictionary<CasinoGameClientAppearanceType, BLBaseGUID>()
		{
			[CasinoGameClientAppearanceType.Casino] = appearanceGameTypeId.Casino,
			[CasinoGameClientAppearanceType.Remote] = appearanceGameTypeId.Remote,
			[CasinoGameClientAppearanceType.External] = appearanceGameTypeId.External
		};
	}
}
