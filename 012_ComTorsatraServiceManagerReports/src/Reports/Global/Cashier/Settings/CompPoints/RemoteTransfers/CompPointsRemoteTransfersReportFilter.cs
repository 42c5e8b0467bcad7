/*
 * Holds the user's criteria for the comp-point remote transfer report and turns them into a
 * TRemoteActivityHistoryFilter request. GetTransport limits the query to the session's single
 * points wallet type. It fills the request from the date range, face, remote systems, statuses,
 * internal ID, player IDs and comment, then copies the login, nickname and short-ID upload lists
 * into their own sub-objects. The internal ID and the Ids list are marked non-serialized, so
 * neither is written when the filter is serialized. GetOrderProperties sets the order in which the
 * criteria are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers
{
    [ClassVersion("1.1")]
    [Serializable]
    internal class CompPointsRemoteTransfersReportFilter: BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Backing GUID for InternalId; because it is non-serialized, it is not written when the
        /// filter is serialized.
        /// </summary>
        [NonSerialized] private BLBaseGUID internalId;

        [FilterCategory]
        [DisplayText("Date")]
        public BLDateTimeRange Date { get; set; }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        [FilterCategory]
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.GuidMask)]
        public string InternalId
        {
            // The editor shows a short string form of the GUID, and the setter converts the text
            // back to a GUID through BLHelper.
            get { return BLHelper.GuidToShortString(internalId); }
            set { internalId = BLHelper.StringToGuid(value); }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        public UploadFilterData<string> Login { get; set; }


        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
        public UploadFilterData<string> Nickname { get; set; }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.ShortId)]
        [UploadFilterDataText("short IDs")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        public UploadFilterData<int?> ShortId { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        [field: DictionarySelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", true)]
        public ListSelector Statuses { get; set; }

        [FilterCategory]
        [DisplayText("Remote systems")]
        public RemoteSystemSelector RemoteSystems { get; set; }

        [FilterCategory]
        [DisplayText("Comment")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        public string Comment { get; set; }

        /// <summary>
        /// Sent as playerIds in the request. It is non-serialized and has no display attributes, so
        /// it is set from code rather than from the criteria list.
        /// </summary>
        [field: NonSerialized]
        public BLGUIDList Ids { get; set; }

        public CompPointsRemoteTransfersReportFilter()
        {
        }

        public CompPointsRemoteTransfersReportFilter(IServer server)
            : base(server)
        { }

        public CompPointsRemoteTransfersReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // The query is limited to the points wallet type, which is looked up in the cached
            // session data for this server.
            IDictionary<BLBaseGUID, BLWalletType> walletTypeList =
                SessionDataCache.Instance[Server].GetWalletTypes(WalletAttribute.Points);

            // Exactly one points wallet type is required. With none, or with two, no request is
            // built and a TorsatraException is thrown; with one, the Single() call below cannot
            // fail.
            if (walletTypeList.Count != 1)
                throw new TorsatraException("There are not one comppoint wallet in the session data");

            // Each criterion goes through a TLConverter helper to reach the transport's array or
            // string form. The three upload-list fields start as new empty objects and are filled
            // below.
            var filter = new TRemoteActivityHistoryFilter
                             {
                                wallets = TLConverter.PrepareGUIDArray(walletTypeList.Keys.Single()),
                                remoteSystem = TLConverter.PrepareGUIDArray(RemoteSystems),
                                faces = TLConverter.PrepareNetworkNamesArray(Face),
                                date = TLConverter.PrepareDateRange(Date),
                                internalIds = TLConverter.PrepareGUIDArray(internalId),
                                playerIds = TLConverter.PrepareGUIDArray(Ids),
                                statuses = TLConverter.PrepareGUIDArray(Statuses),
                                comment = TLConverter.PrepareString(Comment),
                                login = new TPlayerLogin(),
                                nickname = new TPlayerNickname(),
                                shortId = new TPlayerShortId()
                             };

            // Copies each uploaded list into the matching empty sub-object created above, so these
            // calls must come after the request is constructed.
            SetUploadFilterData(Login, filter.login);
            SetUploadFilterData(Nickname, filter.nickname);
            SetUploadFilterData(ShortId, filter.shortId);

            // Applies the base-class step to the request once all its fields are set.
            InitFilter(filter);

            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Display order of the criteria by property name, with Date first and Comment last.
            string[] orderItems =
                            {
                                "Date",
                                "Face",
                                "RemoteSystems",
                                "Statuses",
                                "Login",
                                "Nickname",
                                "ShortId",
                                "InternalId",
                                "Comment"
                            };

            return orderItems;
        }
    }
}
