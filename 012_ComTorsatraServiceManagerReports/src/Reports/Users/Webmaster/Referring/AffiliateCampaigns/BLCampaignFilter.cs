/*
 * Filter for the affiliate campaign report: the editor sets a start-date range, referred-count and
 * revenue ranges and a campaign type list. GetTransport turns these into a TCampaignFilter for the
 * server. WebmasterIds and Ids share one field, which is excluded from serialization, so a
 * restored filter has no affiliate ids until one of them is set again. The class carries the
 * Paging attribute, and both constructors that take arguments turn off distributed query support.
 */
using System;
using System.Runtime.Serialization;


using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	[Serializable]
	[PagingAttribute]
	[ClassVersion("1.5")]
	internal class BLCampaignFilter : BLReportBaseFilter, IGUIDListFilter
	{
		BLDateTimeRange startDate;
		BLLongRange referredPlayers;
		BLLongRange referredWebmasters;
		BLDecimalRange revenuePlayers;
		BLDecimalRange revenueWebmasters;

		/// <summary>
		/// Choices come from the DYID_CAMPAIGN_PROGRAMM dictionary; the selected entries are sent
		/// as the campaignType GUID array.
		/// </summary>
		[DictionarySelector("DYID_CAMPAIGN_PROGRAMM", false)]
		ListSelector campaignTypeSelector;

		[NonSerialized]
		BLGUIDList webmasterIds;

		public BLCampaignFilter(BizLogic.IServer server)
			: base(server)
		{
			IsDistributeQuerySupport = false;
		}

		/// <summary>
		/// Deserialization constructor. Like the server constructor, it sets
		/// IsDistributeQuerySupport to false, so a restored filter has the same setting.
		/// </summary>
		protected BLCampaignFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
			IsDistributeQuerySupport = false;
		}

		protected BLCampaignFilter()
		{
		}

		/// <summary>
		/// Converts each field with its matching TLConverter helper, then passes the filled
		/// transport to InitFilter before returning it.
		/// </summary>
		public override object GetTransport()
		{
			TCampaignFilter flt = new TCampaignFilter();

			flt.startDate = TLConverter.PrepareDateRange(startDate, false);
			flt.revenuePlayers = TLConverter.PrepareDecimalRange(revenuePlayers);
			flt.revenueWebmasters = TLConverter.PrepareDecimalRange(revenueWebmasters);
			flt.referredWebmasters = TLConverter.PrepareLongRange(referredWebmasters);
			flt.referredPlayers = TLConverter.PrepareLongRange(referredPlayers);
			flt.referredWebmasters = TLConverter.PrepareLongRange(referredWebmasters);
			flt.campaignType = TLConverter.PrepareGUIDArray(campaignTypeSelector);
			flt.webmasterId = TLConverter.PrepareGUIDArray(webmasterIds);

			InitFilter(flt);

			return flt;
		}
		#region Properties
		[DescriptionText("Campaign start date range")]
		[FilterCategory]
		[DisplayText("Start date")]
		public BLDateTimeRange StartDate
		{
			get
			{
				return startDate;
			}
			set
			{
				startDate = value;
			}
		}

		[DescriptionText("Referred players range")]
		[FilterCategory]
		[DisplayText("Referred \nplayers")]
		[EditMaskString(EditMaskKeys.RangeNum)]
		public BLLongRange ReferredPlayers
		{
			get
			{
				return referredPlayers;
			}
			set
			{
				referredPlayers = value;
			}
		}
		[DescriptionText("Referred affiliates range")]
		[FilterCategory]
		[DisplayText("Referred \naffiliates")]
		[EditMaskString(EditMaskKeys.RangeNum)]
		public BLLongRange ReferredWebmasters
		{
			get
			{
				return referredWebmasters;
			}
			set
			{
				referredWebmasters = value;
			}
		}
		[DescriptionText("Revenue from players range")]
		[FilterCategory]
		[DisplayText("Revenue from \nplayers")]
		[EditMaskString(EditMaskKeys.Decimal4)]
		public BLDecimalRange RevenuePlayers
		{
			get
			{
				return revenuePlayers;
			}
			set
			{
				revenuePlayers = value;
			}
		}
		[DescriptionText("Revenue from affiliates range")]
		[FilterCategory]
		[DisplayText("Revenue from \naffiliates")]
		[EditMaskString(EditMaskKeys.Decimal4)]
		public BLDecimalRange RevenueWebmasters
		{
			get
			{
				return revenueWebmasters;
			}
			set
			{
				revenueWebmasters = value;
			}
		}

		[FilterCategory]
		[DisplayText("Campaign type")]
		public ListSelector CampaignTypeSelector
		{
			get
			{
				return campaignTypeSelector;
			}
			set
			{
				campaignTypeSelector = value;
			}
		}

		public BLGUIDList WebmasterIds
		{
			get
			{
				return webmasterIds;
			}
			set
			{
				webmasterIds = value;
			}
		}

		/// <summary>
		/// Second name for the webmasterIds field, so setting either Ids or WebmasterIds changes
		/// both.
		/// </summary>
		public BLGUIDList Ids
		{
			get => webmasterIds;
			set => webmasterIds = value;
		}
		#endregion

		/// <summary>
		/// Lists the editable filter properties in order; WebmasterIds and Ids are not included.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] {"StartDate", "ReferredPlayers", "ReferredWebmasters",
								"RevenuePlayers", "RevenueWebmasters",
								"CampaignTypeSelector"};
		}
	}
}
