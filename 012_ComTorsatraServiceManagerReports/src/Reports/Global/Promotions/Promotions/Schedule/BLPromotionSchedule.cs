/*
 * Models a promotion schedule: an optional start and end date and a list of activity periods. It
 * can be built from the transport form or from scratch, and it turns back into transport through
 * CreateTransport, with each period converted by its own transport method. The list reference
 * never changes after construction; callers change its contents through ActivityPeriods.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule
{
	internal class BLPromotionSchedule : ITransportable<TPromotionSchedule>
	{
		#region Instance Variables

		/// <summary>
		/// Assigned once in each constructor; its contents can still be edited.
		/// </summary>
		private readonly ICollection<BLPromotionActivityPeriod> activityPeriods;
		private DateTime? endDate;
		private DateTime? startDate;

		#endregion Instance Variables

		#region Constructor

		public BLPromotionSchedule()
		{
			this.activityPeriods = new List<BLPromotionActivityPeriod>();
		}

		/// <summary>
		/// When the transport has no periods, or an empty array, the readonly collection is set to
		/// an empty list, as with the parameterless constructor, so ActivityPeriods is never null.
		/// </summary>
		public BLPromotionSchedule(TPromotionSchedule promotionSchedule)
		{
			// A date missing from the transport stays null here.
			if (promotionSchedule.startDate.HasValue)
			{
				this.startDate = TLConverterBase.GetDateTime(promotionSchedule.startDate);
			}
			if (promotionSchedule.endDate.HasValue)
			{
				this.endDate = TLConverterBase.GetDateTime(promotionSchedule.endDate);
			}

			if (!CollectionUtils.IsEmpty(promotionSchedule.activityPeriods))
			{
				// The capacity matches the array length, and each transport period is wrapped in
				// order.
				this.activityPeriods = new List<BLPromotionActivityPeriod>(promotionSchedule.activityPeriods.Length);
				foreach (TPromotionActivityPeriod tPromotionActivityPeriod in promotionSchedule.activityPeriods)
				{
					this.activityPeriods.Add(new BLPromotionActivityPeriod(tPromotionActivityPeriod));
				}
			}
			else
			{
				this.activityPeriods = new List<BLPromotionActivityPeriod>();
			}
		}

		/// <summary>
		/// Chains to the transport constructor, so the state it builds is the same.
		/// </summary>
		protected BLPromotionSchedule(TPromotionSchedule promotionSchedule, IServer server)
			: this(promotionSchedule)
		{
		}

		#endregion Constructor

		#region Public Properties

		/// <summary>
		/// Returns the live list, so adding or removing items changes this schedule directly.
		/// </summary>
		public ICollection<BLPromotionActivityPeriod> ActivityPeriods
		{
			get { return this.activityPeriods; }
		}

		public DateTime? StartDate
		{
			get { return this.startDate; }
			set { this.startDate = value; }
		}

		public DateTime? EndDate
		{
			get { return this.endDate; }
			set { this.endDate = value; }
		}

		#endregion Public Properties

		#region ITransportable Members

		public TPromotionSchedule CreateTransport()
		{
			TPromotionSchedule promotionSchedule = new TPromotionSchedule();

			// A null date is left unset in the transport instead of being written.
			if (this.startDate.HasValue)
			{
				promotionSchedule.startDate = TLConverter.PrepareDateTime(this.startDate.Value);
			}
			if (this.endDate.HasValue)
			{
				promotionSchedule.endDate = TLConverter.PrepareDateTime(this.endDate.Value);
			}

			// With no periods, the transport's array stays unset instead of empty; reading it back
			// still gives an empty list.
			if (!CollectionUtils.IsEmpty(this.activityPeriods))
			{
				promotionSchedule.activityPeriods = TLConverter.PrepareBizObjectListToTransportArray<TPromotionActivityPeriod, BLPromotionActivityPeriod>(this.activityPeriods);
			}

			return promotionSchedule;
		}

		#endregion ITransportable Members
	}
}
