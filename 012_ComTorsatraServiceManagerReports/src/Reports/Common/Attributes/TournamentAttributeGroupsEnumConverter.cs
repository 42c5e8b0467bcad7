/*
 * Maps eight TournamentAttributeGroup values to the server GUIDs held in
 * TournamentAttributeGroupIds and passes the map to GuidEnumConverter.
 * TournamentGroupAttributesMultiSelector uses it to turn groups named in selector attributes into
 * GUIDs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	internal class TournamentAttributeGroupsEnumConverter : GuidEnumConverter<TournamentAttributeGroup>
	{
		public TournamentAttributeGroupsEnumConverter(
			TournamentAttributeGroupIds tournamentAttributeGroupIds
		)
			: base(
				new Dictionary<TournamentAttributeGroup, BLBaseGUID>
				{
					[TournamentAttributeGroup.Contributions] = tournamentAttributeGroupIds.Contributions,
					[TournamentAttributeGroup.Gameplay] = tournamentAttributeGroupIds.Gameplay,
					[TournamentAttributeGroup.OfcFantasy] = tournamentAttributeGroupIds.OfcFantasy,
					[TournamentAttributeGroup.Other] = tournamentAttributeGroupIds.Other,
					[TournamentAttributeGroup.Seats] = tournamentAttributeGroupIds.Seats,
					[TournamentAttributeGroup.GameType] = tournamentAttributeGroupIds.GameType,
					[TournamentAttributeGroup.Prizes] = tournamentAttributeGroupIds.Prizes,
					[TournamentAttributeGroup.Satellites] = tournamentAttributeGroupIds.Satellites,
				}
			) { }
	}
}
