/*
 * Holds the pseudonyms report filter, which has a date range and a pseudonym text. GetTransport
 * copies both into a TPseudonymsFilter for the server. InitFilter fills the report's own fields
 * first, and InitBaseFilter then adds the base filter's part to the same transport object.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLPseudonymsFilter : BLReportBaseFilter
    {
        protected BLPseudonymsFilter()
        {
        }

        protected BLPseudonymsFilter(IServer server): base(server)
        {
        }

        protected BLPseudonymsFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Date")]
        public BLDateTimeRange Date { get; set; }

        [FilterCategory]
        [DisplayText("Pseudonym")]
        [EditMaskString(EditMaskKeys.Words)]
        public string Pseudonym { get; set; }

        /// <summary>
        /// The value InitFilter returns is the object it was given, so ignoring it here loses
        /// nothing; the result of InitBaseFilter is what goes back.
        /// </summary>
        public override object GetTransport()
        {
            TPseudonymsFilter trans = new TPseudonymsFilter();
            InitFilter(trans);

            return this.InitBaseFilter(trans);
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws if any other transport type is passed, so callers must hand in a
            // TPseudonymsFilter.
            var trans = (TPseudonymsFilter) baseFilter;

            trans.date = TLConverter.PrepareDateRange(Date, false);
            trans.pseudonym = TLConverter.PrepareString(Pseudonym);

            return trans;
        }

        /// <summary>
        /// Sets the order in which the two filter fields are shown; nameof keeps the names in step
        /// with the properties.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]{nameof(Date), nameof(Pseudonym)};
        }
    }
}
