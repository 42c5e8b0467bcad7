/*
 * Sends a list of filter items, together with the server id of their filter type, as an upload
 * call. It returns the id the server assigns to the stored list, or an empty result when the call
 * does not load. DeleteFilter removes a stored list by that id. The upload call is kept in a field
 * so AbortCall can cancel it. Each upload replaces that field, so only the latest upload can be
 * cancelled. Filter type keys map to ids from the session constants cached for the same server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// Uploads a filter list to the server, which keeps it under the returned id, and deletes it.
    /// Only the latest upload can be aborted.
    /// </summary>
    public class UploadFilterDataService
    {
        private readonly IServer server;
        /// <summary>
        /// Set by each UploadFilter call and null until the first one.
        /// </summary>
        private CasinoServiceMethodCallTaskWrapper uploadCall;

        public UploadFilterDataService(IServer server)
        {
            this.server = server;
        }

        public async Task<CallResult<BLBaseGUID>> UploadFilter(IReadOnlyList<string> items, QueryFilterTypeKey filterType)
        {
            var args = new TUploadFilterArgs
            {
                filterType = GetFilterTypeId(filterType).GetGuid(),
                items = items.ToArray()
            };
            // The call expects one BLGUID object back, which becomes the filter id.
            uploadCall = new CasinoServiceMethodCallTaskWrapper(new CasinoServiceMethodCall(MethodIdCM.UPLOAD_FILTER, new object[] { args }, typeof(BLGUID), server));
            AsyncCallEventArgs result = await uploadCall.Call();
            // On success the first returned object is cast to BLBaseGUID; otherwise
            // CallResult.Empty tells the caller that no id was assigned.
            return result.IsLoaded ? new CallResult<BLBaseGUID>((BLBaseGUID)result.Objects.First()) : CallResult<BLBaseGUID>.Empty;
        }

        public async Task<bool> DeleteFilter(BLBaseGUID filterId)
        {
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_FILTER, server, new object[] { filterId.GetGuid() });
            // True only if the server call loaded; the caller gets no further detail about a
            // failure.
            return result.IsLoaded;
        }

        public void AbortCall()
        {
            // Does nothing before the first upload.
            uploadCall?.CancelQuery();
        }

        private BLBaseGUID GetFilterTypeId(QueryFilterTypeKey filterType)
        {
            // Each key maps to the matching id of the current server's constants; a key without a
            // case here throws TorsatraException, so the upload never starts.
            QueryFilterTypeIds ids = SessionDataCache.Instance[server].Constants.QueryFilterTypeIds;
            switch (filterType)
            {
                case QueryFilterTypeKey.PlayerEmail: return ids.PlayerEmail;
                case QueryFilterTypeKey.PlayerNickname: return ids.PlayerNickname;
                case QueryFilterTypeKey.PlayerLogin: return ids.PlayerLogin;
                case QueryFilterTypeKey.PlayerShortId: return ids.PlayerShortId;
                case QueryFilterTypeKey.ClanMemberLogin: return ids.ClanMemberLogin;
                case QueryFilterTypeKey.HistoryGamerNickname: return ids.HistoryGamerNickname;
                case QueryFilterTypeKey.HistoryGamerLogin: return ids.HistoryGamerLogin;
                case QueryFilterTypeKey.GamerLogin: return ids.GamerLogin;
                case QueryFilterTypeKey.GamerNickname: return ids.GamerNickname;
                case QueryFilterTypeKey.LoggedSessionPlayerLogin: return ids.LoggedSessionPlayerLogin;
                case QueryFilterTypeKey.GamerShortId: return ids.GamerShortId;
                case QueryFilterTypeKey.HistoryGamerShortId: return ids.HistoryGamerShortId;
                case QueryFilterTypeKey.ChatMessageSenderName: return ids.ChatMessageSenderName;
                default: throw new TorsatraException("Unsupported filter type: " + filterType);
            }
        }
    }
}
