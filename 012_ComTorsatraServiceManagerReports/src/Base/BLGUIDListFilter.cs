using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Filter limited to a list of objects: a report's list sets Ids from its context, a call fills
    /// them itself. Sent as an id-list transport unless a subclass sends its own.
    /// </summary>
    [Serializable]
    internal class BLGUIDListFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [NonSerialized]
        private BLGUIDList ids = new BLGUIDList();

        public BLGUIDListFilter()
        {
        }

        protected BLGUIDListFilter(IServer server)
            : base(server)
        {
        }

        protected BLGUIDListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        public override object GetTransport()
        {
            return InitFilter(new TIdListFilter());
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            if (baseFilter is TIdListFilter idListFilter)
                idListFilter.idList = TLConverter.PrepareGUIDArray(ids);
            return base.InitFilter(baseFilter);
        }

        public override string[] GetOrderProperties()
        {
            return new string[0];
        }
    }
}
