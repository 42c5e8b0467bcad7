/*
 * Extends the single-wallet accounting filter with a set of selected faces. GetTransport writes
 * the faces onto a new TAccountingFilter and then passes it to the inherited InitFilter. That
 * InitFilter adds the wallet and base fields to the same object. Faces are filled here in
 * GetTransport, not in InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Фильтр учетной информации с выбором кошелька и лиц.
    /// </summary>
    [NoPaging()]
    [ClassVersion("1.3")]
    [Serializable()]
    internal class BLCashAccountingWithFaceFilter : BLCashAccountingFilter
    {
        /// <summary>
        /// Bound to the face-accounting feature key, and null until assigned through Faces.
        /// </summary>
        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        FaceFilter faces = null;

        protected BLCashAccountingWithFaceFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLCashAccountingWithFaceFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLCashAccountingWithFaceFilter() { }

        public override object GetTransport()
        {
            TAccountingFilter tFilter = new TAccountingFilter();
            // The face selection is converted into an array before it is stored on the transport
            // object.
            tFilter.faces = TLConverter.PrepareNetworkNamesArray(faces);
            InitFilter(tFilter);

            return tFilter;
        }

        [Feature(FeatureKeys.FACE_ACCOUNTING)]
        [DisplayText("Face")]
        [FilterCategory()]
        public FaceFilter Faces
        {
            get { return faces; }
            set { faces = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Faces comes first, ahead of the inherited Wallet and period entries.
            return new string[] { "Faces", "Wallet", "ReportPeriodWithTime" };
        }
    }
}
