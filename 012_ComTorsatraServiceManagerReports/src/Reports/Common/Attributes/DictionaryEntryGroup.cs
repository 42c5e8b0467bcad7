/*
 * Holds a group GUID with an ordered list of entry GUIDs. A transport TDictionaryEntryGroup is
 * turned into one through TLConverterBase's GUID helpers.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	public class DictionaryEntryGroup
	{
		private readonly List<BLBaseGUID> entryIds;

		public DictionaryEntryGroup(BLBaseGUID groupId, IReadOnlyList<BLBaseGUID> entryIds)
		{
			GroupId = groupId;
			// Entries are copied into a list the group owns, so later changes to the caller's list
			// do not reach it. EntryIds exposes only a read-only wrapper.
			this.entryIds = new List<BLBaseGUID>();
			SetEntryIds(entryIds);
		}

		public BLBaseGUID GroupId { get; }

		public IReadOnlyList<BLBaseGUID> EntryIds => entryIds.AsReadOnly();

		private void SetEntryIds(IReadOnlyList<BLBaseGUID> entryIds)
		{
			this.entryIds.Clear();
			this.entryIds.AddRange(entryIds);
		}
	}
}

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	internal static class DictionaryEntryGroupTransportConverter
	{
		public static DictionaryEntryGroup Create(this TDictionaryEntryGroup transport)
		{
			return new DictionaryEntryGroup(TLConverterBase.GetBaseGUID(transport.groupId), TLConverterBase.GetGUIDsList(transport.entryIds));
		}
	}
}
