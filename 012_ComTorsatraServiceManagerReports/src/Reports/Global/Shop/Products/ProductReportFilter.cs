/*
 * Serializable filter for the products list, made of a face filter and three dictionary-backed
 * list selectors. GetTransport turns these into a TProductListFilter for the server.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products
{
    [ClassVersion("1.0")]
    [Serializable]
    internal class ProductReportFilter : BLReportBaseFilter
    {
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces { get; set; }

        /// <summary>
        /// The dictionary attribute sits on this backing field, so the property must keep an
        /// explicit field for the attribute to stay attached; the same holds for priceType and
        /// status.
        /// </summary>
        [DictionarySelector("DYID_PRODUCT_TYPE", true)] private ListSelector productType;

        [FilterCategory]
        [DisplayText("Product type")]
        public ListSelector ProductType
        {
            get { return productType; }
            set { productType = value; }
        }

        [DictionarySelector("DYID_PRICE_TYPE", true)] private ListSelector priceType;

        [FilterCategory]
        [DisplayText("Price type")]
        public ListSelector PriceType
        {
            get { return priceType; }
            set { priceType = value; }
        }

        [DictionarySelector("DYID_PRODUCT_STATUS", true)] private ListSelector status;

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        public ProductReportFilter()
        {
        }

        public ProductReportFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; it passes the serialization data to the base and reads
        /// nothing itself.
        /// </summary>
        public ProductReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // Faces go through PrepareNetworkNamesArray and the three selectors through
            // PrepareGUIDArray. The built transport then passes through InitFilter, whose result
            // is returned.
            var transport = new TProductListFilter
            {
                face = TLConverter.PrepareNetworkNamesArray(Faces),
                priceType = TLConverter.PrepareGUIDArray(priceType),
                productType = TLConverter.PrepareGUIDArray(productType),
                status = TLConverter.PrepareGUIDArray(status),
            };
            return InitFilter(transport);
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(Faces), nameof(ProductType), nameof(PriceType), nameof(Status) };
        }
    }
}
