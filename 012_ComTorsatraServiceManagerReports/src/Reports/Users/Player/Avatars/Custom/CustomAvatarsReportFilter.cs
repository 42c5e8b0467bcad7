/*
 * Holds the user-editable filter for the custom avatars report and turns it into a
 * TAvatarListFilter request. A filter created with a server starts with only the Awaiting status
 * selected. The serialization constructor restores fields through the base class. GetTransport
 * packs the date range, avatar GUID, statuses and faces, then lets InitFilter add the base
 * settings. It finally attaches login and short-ID upload data to newly created transport objects.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom
{
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class CustomAvatarsReportFilter : BLReportBaseFilter
    {
        private BLDateRange date;
        /// <summary>
        /// Being NonSerialized, the avatar ID is lost when the filter is serialized and restored,
        /// while date, login, short ID and status are kept.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID avatarId;
        /// <summary>
        /// The QueryFilterSelector attributes bind these fields to the login and short-ID query
        /// filter kinds.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
        private UploadFilterData<int?> playerShortId;
        [DictionarySelector("DYID_AVATAR_STATUS", true)]
        private ListSelector status;

        protected CustomAvatarsReportFilter(IServer server) : base(server)
        {
            // Status GUIDs are per-server constants taken from the session cache, not fixed
            // values.
            var statuses = SessionDataCache.Instance[server].Constants.AvatarStatuses;
            // Preselecting Awaiting means a new filter is limited to avatars in that status until
            // the user changes it.
            this.Status.SelectItems(statuses.Awaiting);
        }

        protected CustomAvatarsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected CustomAvatarsReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Date")]
        public BLDateRange Date { get => this.date; set => this.date = value; }

        [FilterCategory]
        [DisplayText("Avatar ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string AvatarId { get => this.avatarId.GuidToShortString(); set => this.avatarId = value.StringToGuid(); }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.GAMER_LOGIN)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin { get => this.playerLogin; set => this.playerLogin = value; }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.SHORT_ID)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId { get => this.playerShortId; set => this.playerShortId = value; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status { get => this.status; set => this.status = value; }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        public override object GetTransport()
        {
            var result = new TAvatarListFilter
            {
                date = TLConverter.PrepareDateRange(this.date, false),
                guid = TLConverter.PrepareGuid(this.avatarId),
                status = TLConverter.PrepareGUIDArray(this.status),
                faces = TLConverter.PrepareNetworkNamesArray(this.Face)
            };
            // InitFilter receives the partly filled request before the login and short-ID parts
            // are attached.
            this.InitFilter(result);
            // login and shortId always get new objects, even when no upload data is set, so
            // neither is null in the result.
            result.login = new TGamerLogin();
            this.SetUploadFilterData(this.PlayerLogin, result.login);
            result.shortId = new TGamerShortId();
            this.SetUploadFilterData(this.PlayerShortId, result.shortId);

            return result;
        }

        public override string[] GetOrderProperties()
        {
            // These are filter property names. Their order differs from the report's column order,
            // with Face second.
            return new string[] { "Date", "Face", "AvatarId", "PlayerLogin", "PlayerShortId", "Status" };
        }
    }
}
