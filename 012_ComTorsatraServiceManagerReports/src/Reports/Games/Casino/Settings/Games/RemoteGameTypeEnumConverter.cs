/*
 * Maps the four remote game types (bingo, casino, club and external) to their server GUIDs from
 * RemoteGameTypeIds and passes this table to the GuidEnumConverter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class RemoteGameTypeEnumConverter : GuidEnumConverter<RemoteGameType>
	{
		public RemoteGameTypeEnumConverter(RemoteGameTypeIds remoteGameTypeIds)
			: base(new Dictionary<RemoteGameType, BLBaseGUID>
			{
				[RemoteGameType.Bingo] = remoteGameTypeIds.Bingo,
				[RemoteGameType.Casino] = remoteGameTypeIds.Casino,
				[RemoteGameType.Club] = remoteGameTypeIds.Club,
				[RemoteGameType.External] = remoteGameTypeIds.External
			})
		{
		}
	}
}
