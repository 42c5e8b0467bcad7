/*
 * Maps each tournament setting status (opened, closed, virgin, disabled) to the matching GUID from
 * the supplied status set, and passes this table to the generic GUID enum converter base. Because
 * the GUIDs come from the constructor argument, each converter instance holds a fixed mapping.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	internal class TourneySettingStatusEnumConverter : GuidEnumConverter<TourneySettingStatus>
	{
		public TourneySettingStatusEnumConverter(BLTourneySettingsStatuses tourneySettingsStatuses) : base(
			new Dictionary<TourneySettingStatus, BLBaseGUID>
			{
				[TourneySettingStatus.Opened] = tourneySettingsStatuses.Opened,
				[TourneySettingStatus.Closed] = tourneySettingsStatuses.Closed,
				[TourneySettingStatus.Virgin] = tourneySettingsStatuses.Virgin,
				[TourneySettingStatus.Disabled] = tourneySettingsStatuses.Disabled
			})
		{
		}
	}
}
