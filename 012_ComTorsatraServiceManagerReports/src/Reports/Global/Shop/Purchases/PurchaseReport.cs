/*
 * A read-only row of the purchases report, built from one TPurchase transport record. The
 * transport constructor turns each raw field into display form: the date through TLConverterBase,
 * the player into a UserExplorerLink, the product and price property blocks into description
 * strings, and the status key into its text from the DYID_PURCHASE_STATUS dictionary.
 * GetOrderProperties lists the six properties in the order they are to appear.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases
{
	[ClassVersion("1.0")]
	internal class PurchaseReport : BLReportBase
	{
		[CommonCategory]
		public string Face { get; }

		[CommonCategory]
		public DateTime Date { get; }

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public ExplorerLink PlayerLink { get; }

		[CommonCategory]
		public string Product { get; }

		[CommonCategory]
		public string Price { get; }

		[CommonCategory]
		public string Status { get; }

		/// <summary>
		/// The parameterless and server-only constructors set none of the six properties, so the
		/// strings and PlayerLink stay null and Date stays DateTime.MinValue.
		/// </summary>
		public PurchaseReport()
		{
		}

		public PurchaseReport(IServer server)
			: base(server)
		{
		}

		public PurchaseReport(TPurchase transport, IServer server)
			: base(transport, server)
		{
			Face = transport.face;
			Date = TLConverterBase.GetDateTime(transport.date);
			BLPublicUserInfo playerInfo = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetPublicUserInfo(transport.player, server);
			PlayerLink = new UserExplorerLink(playerInfo);
			// SessionData is inherited from BLReportBase; the base constructor has already run by
			// the time this line reads it.
			Product = global::Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.ProductGeneralPropertiesExtension.GetDescription(ProductPropertiesTransportConverter.Create(transport.productGeneralProperties), SessionData);
			Price = global::Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.PriceGeneralPropertiesExtension.GetDescription(PricePropertiesTransportConverter.Create(transport.priceGeneralProperties), SessionData);
			// Status is looked up by key in the DYID_PURCHASE_STATUS dictionary, the same
			// dictionary that the status selector in PurchaseReportFilter offers.
			Status = global::Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetDictionaryValueByKey("DYID_PURCHASE_STATUS", transport.status, server);
		}

		public override string GetCaption()
		{
			return "Purchases";
		}

		public override string[] GetOrderProperties()
		{
			// The entries must match the property names exactly, so PlayerLink is used here and
			// not its display text Player.
			return new string[6] { "Face", "Date", "PlayerLink", "Product", "Price", "Status" };
		}
	}
}
