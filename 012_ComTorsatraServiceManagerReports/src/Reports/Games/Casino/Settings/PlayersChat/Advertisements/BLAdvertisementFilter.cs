/*
 * Holds the search criteria for the advertisement report and turns them into a
 * TAdvertisementFilter. Each property wraps a plain field and is edited through its attributes: a
 * creation date range, faces, name text, click and view ranges, and a published/unpublished
 * selector. GetTransport converts each value with a TLConverter helper, then passes the result to
 * InitFilter before returning it. The class is serializable, and its serialization constructor
 * hands restoring to the base.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class BLAdvertisementFilter : BLReportBaseFilter
    {
        #region Fields

        private BLDateRange creationDate;

        private FaceFilter faces;

        private string advertisementName;

        private BLIntRangeFilter clicksNumber;

        private BLIntRangeFilter viewsNumber;

        /// <summary>
        /// The two labels match the Status text shown on BLAdvertisement rows.
        /// </summary>
        [BooleanSelector("Published", "Unpublished")]
        private BooleanSelector status;

        #endregion

        protected BLAdvertisementFilter(IServer server)
                : base(server)
        {
        }

        /// <summary>
        /// All restoring from SerializationInfo is left to the base constructor.
        /// </summary>
        protected BLAdvertisementFilter(SerializationInfo si, StreamingContext ctx)
                : base(si, ctx)
        {
        }

        #region Implementation

        [FilterCategory()]
        [DisplayText("Creation date")]
        public BLDateRange CreationDate
        {
            get { return this.creationDate; }
            set { this.creationDate = value; }
        }

        [FilterCategory()]
        [DisplayText("Face")]
        public FaceFilter Faces
        {
            get { return this.faces; }
            set { this.faces = value; }
        }

        /// <summary>
        /// Name input is limited to letters, digits, underscores and dashes.
        /// </summary>
        [FilterCategory()]
        [DisplayText("Advertisement name")]
        [EditMaskString(EditMaskKeys.Letters | EditMaskKeys.Digits | EditMaskKeys.Underscore | EditMaskKeys.Dash)]
        public string AdvertisementName
        {
            get { return advertisementName; }
            set { advertisementName = value; }
        }

        /// <summary>
        /// Both count ranges use the PositiveInt edit mask.
        /// </summary>
        [FilterCategory()]
        [DisplayText("Clicks")]
        [EditMaskString(EditMaskKeys.PositiveInt)]
        public BLIntRangeFilter ClicksNumber
        {
            get { return clicksNumber; }
            set { clicksNumber = value; }
        }

        [FilterCategory()]
        [DisplayText("Views")]
        [EditMaskString(EditMaskKeys.PositiveInt)]
        public BLIntRangeFilter ViewsNumber
        {
            get { return viewsNumber; }
            set { viewsNumber = value; }
        }

        [FilterCategory()]
        [DisplayText("Status")]
        public BooleanSelector Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public override object GetTransport()
        {
            // CreationDate becomes datePeriod, and the face list goes through
            // PrepareNetworkNamesArray. Status is read from the field's Selected value.
            var transport = new TAdvertisementFilter()
            {
                datePeriod = TLConverter.PrepareDateRange(CreationDate, false),
                faces = TLConverter.PrepareNetworkNamesArray(Faces),
                name = TLConverter.PrepareString(AdvertisementName),
                clickNumbers = TLConverter.PrepareInRangeFilter(ClicksNumber),
                viewNumbers = TLConverter.PrepareInRangeFilter(ViewsNumber),
                enabled = status.Selected,
            };
            // Called after the specific criteria are set, on the same transport object.
            InitFilter(transport);
            return transport;
        }

        #endregion

        public override string[] GetOrderProperties()
        {
            // Filter fields in display order by property name; the strings must match the
            // properties declared above.
            return new string[] { "CreationDate", "Faces", "AdvertisementName", "Status", "ClicksNumber", "ViewsNumber" };
        }

        protected BLAdvertisementFilter()
        {
        }
    }
}
