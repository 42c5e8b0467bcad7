/*
 * Serves as the generic base for report filters that have a reporting period of range type T and
 * an optional list of ids. The server constructor builds the range through the abstract
 * CreateRange. The deserializing and parameterless constructors do not build it. InitFilter writes
 * the period, and the ids when they are set, into a TRepPeriodFilter, then continues to
 * BLReportBaseFilter. Subclasses override GetTransport to create a derived transport type. They
 * override InitFilter to write their own fields first and then call this method.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    internal abstract class BLBaseRepPeriodFilter<T> : BLReportBaseFilter, IGUIDListFilter 
        where T: BLDateTimeRange
    {
        private T reportPeriodRange;
        
        /// <summary>
        /// Marked NonSerialized, so ids is null after deserialization until it is assigned again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;

        protected abstract T CreateRange();

        /// <summary>
        /// Воздействие фильтра к параметрам отчета
        /// </summary>
        /// <param name="baseFilter">Передаваемые параметры отчета</param>
        /// <returns>Модернизированное дочернее представление отчета передаваемых параметров</returns>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Subclass transports such as TAccountingFilter and TAdjustmentListFilter reach this
            // cast, so they must derive from TRepPeriodFilter.
            TRepPeriodFilter rpBase = (TRepPeriodFilter) baseFilter;
            rpBase.reportPeriod = TLConverter.PrepareDateRange(ReportPeriodRange, false);

            // When ids is null, idList is left at whatever value the transport already holds.
            if (ids != null)
            {
                rpBase.idList = TLConverter.PrepareGUIDArray(ids);
            }

            return base.InitFilter(baseFilter);
        }

        public override object GetTransport()
        {
            TRepPeriodFilter rpBase = new TRepPeriodFilter();
            InitFilter(rpBase);

            return rpBase;
        }

        protected BLBaseRepPeriodFilter()
        {
        }

        #region Properties
        
        #region General

        protected T ReportPeriodRange
        {
            get { return reportPeriodRange; }
            set
            {
                // Marks the filter as changed on every assignment, including one that stores the
                // same range again.
                base.SetChanged(true);
                reportPeriodRange = value;
            }
        }

        #endregion

        public override bool Native => true;

        #region IGUIDListFilter member

        /// <summary>
        /// Экземпляр BLGUIDList - список идентификаторов, которые 
        /// будут задействованы в отчете
        /// </summary>
        public BLGUIDList Ids
        {
            get { return ids; }

            // Assigning the id list does not call SetChanged, unlike ReportPeriodRange.
            set { ids = value; } //не надо кидать сообщение
        }

        #endregion

        #endregion

        protected BLBaseRepPeriodFilter(IServer server) : base(server)
        {
            // CreateRange is virtual and runs here, before the derived constructor bodies execute.
            // It must not depend on fields those bodies set.
            Init();
        }

        private void Init()
        {
            reportPeriodRange = CreateRange();
        }

        /// <summary>
        /// CreateRange is not called on this path.
        /// </summary>
        protected BLBaseRepPeriodFilter(SerializationInfo si, StreamingContext ctx) : base(si,ctx)
        {
        }
    }
}
