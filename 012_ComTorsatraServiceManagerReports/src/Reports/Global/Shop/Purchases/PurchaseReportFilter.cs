/*
 * Abstract base for the purchase report filters. It holds the date period and the three
 * dictionary-backed multi-select lists (product type, price type, status) that the player and
 * server variants share. GetTransport packs these into a new TPurchaseListFilter and then hands it
 * to InitFilter, which the subclasses override to add their own fields before calling the base
 * version. The class is serializable, and each subclass chains to the SerializationInfo
 * constructor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases
{
	[Serializable]
	internal abstract class PurchaseReportFilter : BLReportBaseFilter
	{
		/// <summary>
		/// The DictionarySelector attribute sits on each private field, while the category and
		/// display attributes sit on the public wrapper property.
		/// </summary>
		[DictionarySelector("DYID_PRODUCT_TYPE", true)]
		private ListSelector productType;

		[DictionarySelector("DYID_PRICE_TYPE", true)]
		private ListSelector priceType;

		[DictionarySelector("DYID_PURCHASE_STATUS", true)]
		private ListSelector status;

		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateRange DatePeriod { get; set; }

		[FilterCategory]
		[DisplayText("Product type")]
		public ListSelector ProductType
		{
			get
			{
				return productType;
			}
			set
			{
				productType = value;
			}
		}

		[FilterCategory]
		[DisplayText("Price type")]
		public ListSelector PriceType
		{
			get
			{
				return priceType;
			}
			set
			{
				priceType = value;
			}
		}

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		protected PurchaseReportFilter()
		{
		}

		protected PurchaseReportFilter(IServer server)
			: base(server)
		{
		}

		protected PurchaseReportFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		/// <summary>
		/// The date range is prepared with false as the second argument, and each selector becomes
		/// a GUID array of its chosen items.
		/// </summary>
		public override object GetTransport()
		{
			TPurchaseListFilter filter = new TPurchaseListFilter
			{
				date = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareDateRange(DatePeriod, false),
				priceType = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(priceType),
				productType = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(productType),
				status = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(status)
			};
			// InitFilter is virtual, so a subclass override runs here and receives the filter
			// already holding the shared fields. The overrides cast it back to
			// TPurchaseListFilter, which matches what this method creates.
			return InitFilter(filter);
		}
	}
}
