/*
 * Remote activity filter that adds activity, category, source, system, status and id arrays, a
 * date range, faces, comment, and login, nickname or short id to the wallets filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteActivityHistoryFilter : TWalletsFilter
    {
        public TGuid[] activity;
        public TGuid[] category;
        public string comment;
        public TDateRange date;
        public string[] faces;
        public TGuid[] internalIds;
        public TPlayerLogin login;
        public TPlayerNickname nickname;
        public TGuid[] playerIds;
        public TGuid[] remoteSystem;
        /// <summary>
        /// rsAmount is bool? here, so null is distinct from false.
        /// </summary>
        public bool? rsAmount;
        public TPlayerShortId shortId;
        public TGuid[] sourceId;
        public TGuid[] statuses;
    }
}
