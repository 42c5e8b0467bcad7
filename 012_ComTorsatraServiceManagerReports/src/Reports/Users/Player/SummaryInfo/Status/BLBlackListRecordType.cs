/*
 * Read-only view of a black-list entry built from transport data. The type is a TypesSelector over
 * the "DYID_BLACK_LIST_TYPES" list. Each of the three constructors fills a different subset of the
 * fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class BLBlackListRecordType
	{
		private readonly bool inBlackList;
		private readonly TypesSelector type;
		private readonly string value;
		private readonly string group;

		/// <summary>
		/// Builds the selector with true as its third argument and then selects the given type.
		/// Value and Group stay null, and InBlackList stays false.
		/// </summary>
		public BLBlackListRecordType(BLBaseGUID type, IServer server)
		{
			this.type = TLConverter.GetTypesSelector("DYID_BLACK_LIST_TYPES", server, true);
			this.type.Select(type);
		}

		public BLBlackListRecordType(TBlackListAnalizerRecord record, IServer server) :
			this(record.blackList, server)
		{
			inBlackList = true;
		}

		/// <summary>
		/// Passes the record's type straight to the selector factory and copies value and group.
		/// InBlackList stays false.
		/// </summary>
		public BLBlackListRecordType(TBlackListRecord record, IServer server)
		{
			type = TLConverter.GetTypesSelector("DYID_BLACK_LIST_TYPES", server, record.type);
			value = record.value;
			group = record.group;
		}

		public bool InBlackList => inBlackList;
		public TypesSelector Type => type;
		public string Group => group;

		public string Value => value;
	}
}
