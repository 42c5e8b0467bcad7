/*
 * Parameters for changing the status of a set of players, kept immutable once constructed. One
 * instance can produce three different transport messages through explicit interface
 * implementations, so the caller picks the message by viewing the object as ITransportable of that
 * transport type. Guids, collections, money and date are converted by TLConverter only when a
 * transport is created. Each message carries a different subset of the fields.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class BLChangePlayerStatusArgs : ITransportable<TLockPlayersArgs>, ITransportable<TRestrictPlayersArgs>, ITransportable<TUnlockPlayersArgs>
	{
		private readonly BLBaseGUID affiliateNotificationTemplateGuid;
		/// <summary>
		/// The collection references are stored as given, not copied. Changes made by the caller
		/// before CreateTransport runs therefore show up in the transport.
		/// </summary>
		private readonly ICollection<BLBaseGUID> blackListTypes;
		private readonly bool cancelActiveCashouts;
		private readonly bool cancelAffiliateRelationships;
		private readonly bool cancelWaitingAndLockedBonuses;
		private readonly string comment;
		private readonly ICollection<BLBaseGUID> playerGuids;
		private readonly bool removeAllBlackListRecords;
		private readonly Money revenueAdjustment;
		private readonly bool sendPlayerNotification;
		private readonly DateTime reactivationDate;

		/// <summary>
		/// The constructor takes every value whether or not a given transport uses it, so unused
		/// arguments still need to be supplied.
		/// </summary>
		public BLChangePlayerStatusArgs(BLBaseGUID affiliateNotificationTemplateGuid, ICollection<BLBaseGUID> blackListTypes, bool cancelActiveCashouts, bool cancelAffiliateRelationships, bool cancelWaitingAndLockedBonuses, string comment, ICollection<BLBaseGUID> playerGuids, bool removeAllBlackListRecords, Money revenueAdjustment, bool sendPlayerNotification, DateTime reactivationDate)
		{
			this.affiliateNotificationTemplateGuid = affiliateNotificationTemplateGuid;
			this.blackListTypes = blackListTypes;
			this.cancelActiveCashouts = cancelActiveCashouts;
			this.cancelAffiliateRelationships = cancelAffiliateRelationships;
			this.cancelWaitingAndLockedBonuses = cancelWaitingAndLockedBonuses;
			this.comment = comment;
			this.playerGuids = playerGuids;
			this.removeAllBlackListRecords = removeAllBlackListRecords;
			this.revenueAdjustment = revenueAdjustment;
			this.sendPlayerNotification = sendPlayerNotification;
			this.reactivationDate = reactivationDate;
		}

		/// <summary>
		/// The lock message carries every field except removeAllBlackListRecords.
		/// </summary>
		TLockPlayersArgs ITransportable<TLockPlayersArgs>.CreateTransport()
		{
			return new TLockPlayersArgs
			{
				affiliateNotificationTemplateGuid = TLConverter.PrepareGuid(affiliateNotificationTemplateGuid),
				blackListTypes = TLConverter.PrepareGUIDArray(blackListTypes),
				cancelActiveCashouts = cancelActiveCashouts,
				cancelAffiliateRelationships = cancelAffiliateRelationships,
				cancelWaitingAndLockedBonuses = cancelWaitingAndLockedBonuses,
				comment = comment,
				playerGuids = TLConverter.PrepareGUIDArray(playerGuids),
				revenueAdjustment = TLConverter.PrepareMoney(revenueAdjustment),
				sendPlayerNotification = sendPlayerNotification,
				reactivationDate = TLConverter.PrepareDateTime(reactivationDate)
			};
		}

		/// <summary>
		/// The restrict message carries the same fields as the lock message except
		/// sendPlayerNotification.
		/// </summary>
		TRestrictPlayersArgs ITransportable<TRestrictPlayersArgs>.CreateTransport()
		{
			return new TRestrictPlayersArgs()
			{
				affiliateNotificationTemplateGuid = TLConverter.PrepareGuid(affiliateNotificationTemplateGuid),
				blackListTypes = TLConverter.PrepareGUIDArray(blackListTypes),
				cancelActiveCashouts = cancelActiveCashouts,
				cancelAffiliateRelationships = cancelAffiliateRelationships,
				cancelWaitingAndLockedBonuses = cancelWaitingAndLockedBonuses,
				comment = comment,
				playerGuids = TLConverter.PrepareGUIDArray(playerGuids),
				revenueAdjustment = TLConverter.PrepareMoney(revenueAdjustment),
				reactivationDate = TLConverter.PrepareDateTime(reactivationDate)
			};
		}


		/// <summary>
		/// The unlock message carries only the black-list types, the comment, the player guids and
		/// removeAllBlackListRecords.
		/// </summary>
		TUnlockPlayersArgs ITransportable<TUnlockPlayersArgs>.CreateTransport()
		{
			return new TUnlockPlayersArgs
			{
				blackListTypes = TLConverter.PrepareGUIDArray(blackListTypes),
				comment = comment,
				playerGuids = TLConverter.PrepareGUIDArray(playerGuids),
				removeAllBlackListRecords = removeAllBlackListRecords
			};
		}
	}
}
