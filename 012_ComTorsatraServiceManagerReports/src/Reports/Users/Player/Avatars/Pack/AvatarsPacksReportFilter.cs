/*
 * Filter for the avatars packs report, holding a name and a status selector. It is serializable
 * and has a serialization constructor. GetTransport turns its values into a
 * TAvatarsPackListFilter. It then lets the base class add its own settings to that same object
 * through InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class AvatarsPacksReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// The selector attribute sits on this backing field, which is why Status below is written
        /// as a plain property around it.
        /// </summary>
        [DictionarySelector("SYNTH_AVATARS_PACK_STATUS", false)]
        private ListSelector status;

        public AvatarsPacksReportFilter()
        {
        }

        public AvatarsPacksReportFilter(IServer server) : base(server) { }

        public AvatarsPacksReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }

        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.Enable | EditMaskKeys.Trim | EditMaskKeys.AllowOnlyLetters | EditMaskKeys.AllowOnlyDigits)]
        public string PackName { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }


        public override object GetTransport()
        {
            var filter = new TAvatarsPackListFilter
            {
                name = TLConverter.PrepareString(PackName),
                statuses = TLConverter.PrepareGUIDArray(status),
            };

            // Runs after name and statuses are set, so the base class works on the already filled
            // transport.
            InitFilter(filter);

            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Order of the filter fields in the filter panel, given by property name.
            return new[] { "PackName", "Status" };
        }
    }
}
