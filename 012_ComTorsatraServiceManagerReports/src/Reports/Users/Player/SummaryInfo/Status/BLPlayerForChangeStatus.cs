/*
 * Per-player data needed before a status change, converted from the transport. It covers the
 * status, the open cashouts, the waiting and locked bonuses, the black-list records, the referrer,
 * the revenue and the reactivation date.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class BLPlayerForChangeStatus : BLBaseIdentifiableObject<TPlayerForChangeStatus>
	{
		/// <summary>
		/// The constructor is protected, so instances come from a subclass or the base's creation
		/// path. The openCashouts and blackListRecords arrays must not be null, because their
		/// Length is read and they are iterated.
		/// </summary>
		protected BLPlayerForChangeStatus(TPlayerForChangeStatus transport, IServer server) : base(transport)
		{
			Status = TLConverterBase.GetBaseGUID(transport.status);
			// The list is sized to the array length before each cashout is wrapped, and each
			// wrapper looks up its own currency code.
			OpenCashouts = new List<BLOpenCashoutInfo>(transport.openCashouts.Length);
			foreach (TOpenCashoutInfo cashout in transport.openCashouts)
			{
				OpenCashouts.Add(new BLOpenCashoutInfo(cashout, server));
			}

			LockedBonusesCount = transport.waitingAndLockedBonusesCount;
			LockedBonusesDescription = transport.waitingAndLockedBonusesDescription;
			// Each record is wrapped through the TBlackListRecord constructor, which sets the
			// type, value and group.
			BlackListRecords = new List<BLBlackListRecordType>(transport.blackListRecords.Length);
			foreach (TBlackListRecord record in transport.blackListRecords)
			{
				BlackListRecords.Add(new BLBlackListRecordType(record, server));
			}

			ReferrerName = transport.referrerName;
			ReferrerType = TLConverterBase.GetBaseGUID(transport.referrerType);
			Revenue = TLConverter.GetMoney(transport.revenue);
			// The raw value is converted to local time by TimeZoneManager, and the result is kept
			// as a nullable date.
			ReactivateDate = TimeZoneManager.Instance.GetLocal(transport.reactivationDate);
		}

		public BLBaseGUID Status { get; }
		public ICollection<BLOpenCashoutInfo> OpenCashouts { get; }
		public int LockedBonusesCount { get; }
		public string LockedBonusesDescription { get; }
		public ICollection<BLBlackListRecordType> BlackListRecords { get; }
		public string ReferrerName { get; }
		public BLBaseGUID ReferrerType { get; }
		public Money Revenue { get; }
		public System.DateTime? ReactivateDate { get; }
	}
}
