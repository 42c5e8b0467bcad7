/*
 * Extends the players-balance filter with selected faces. GetTransport makes a TAccountingFilter
 * and passes it to InitFilter, which writes the faces and then chains through the parent
 * overrides. One object therefore collects the faces, the context flag and the accounting fields.
 * Unlike the cash face filter, faces are filled in InitFilter here.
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
    /// Фильтр для учетного отчета который содержит поле отображения контекста и поле с лицами.
    /// </summary>
    [NoPaging()]
    [ClassVersion("1.3")]
    [Serializable()]
    internal class BLPlayersBalanceWithFaceFilter : BLPlayersBalanceFilter
    {
        [FaceSelector(FeatureKeys.FACE_ACCOUNTING)]
        FaceFilter faceNames = null;

        protected BLPlayersBalanceWithFaceFilter(ServiceManager.BizLogic.IServer server) : base(server) { }
        protected BLPlayersBalanceWithFaceFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLPlayersBalanceWithFaceFilter() { }

        /// <summary>
        /// Возвращает TL-объект заполненный данными
        /// </summary>
        public override object GetTransport()
        {
            // The body matches the inherited GetTransport, and virtual dispatch already sends the
            // object through this class's InitFilter.
            TAccountingFilter tFilter = new TAccountingFilter();
            InitFilter(tFilter);

            return tFilter;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TAccountingFilter tFilter = (TAccountingFilter)baseFilter;
            // Faces are set first; the parent then adds byMoneyType and passes the object on to
            // its own base.
            tFilter.faces = TLConverter.PrepareNetworkNamesArray(faceNames);
            base.InitFilter(tFilter);

            return tFilter;
        }

        [Feature(FeatureKeys.FACE_ACCOUNTING)]
        [DisplayText("Face")]
        [FilterCategory()]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Faces come first, followed by the parent's order unchanged.
            return new string[] { "FaceNames", "Wallet", "ByMoneyType", "ReportPeriodWithTime" };
        }
    }
}
