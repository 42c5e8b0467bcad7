/*
 * Pairs each InternalLinkType value with the server-supplied GUID for that kind of link, so the
 * base converter can turn GUIDs into enum values (CreateEnum) and enum values into GUIDs
 * (CreateId).
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
	internal class InternalLinkTypeEnumTypeConverter : GuidEnumConverter<InternalLinkType>
	{
		/// <summary>
		/// The map is rebuilt from the given link-type GUIDs for each instance and has five
		/// entries, one per listed enum value.
		/// </summary>
		public InternalLinkTypeEnumTypeConverter(BLMessageInternalLinkTypes internalLinkTypes)
			: base(
				new Dictionary<InternalLinkType, BLBaseGUID>
				{
					[InternalLinkType.Web] = internalLinkTypes.WebLink,
					[InternalLinkType.Game] = internalLinkTypes.GameLink,
					[InternalLinkType.TableSetting] = internalLinkTypes.TableSettingsLink,
					[InternalLinkType.Tournament] = internalLinkTypes.TournamentLink,
					[InternalLinkType.TournamentSetting] = internalLinkTypes.TournamentSettingsLink,
				})
		{

		}
	}
}
