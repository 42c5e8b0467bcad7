/*
 * Wraps ClansRepository for the clan dialogs, turning repository results into either a loaded clan
 * or a success flag. It also exposes a WebDocPageUrl built from the server URL.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    internal class ClanService
    {
        private readonly ClansRepository repository;

        public ClanService(IServer server)
        {
            this.repository = new ClansRepository(server);
            this.WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public WebDocPageUrl WebDocPageUrl { get; }

        /// <summary>
        /// Returns CallResult.Empty when the load fails; otherwise the first loaded object is taken
        /// as the clan.
        /// </summary>
        public async Task<CallResult<Clan>> LoadClan(BLBaseGUID clanId)
        {
            var result = await this.repository.GetClanForEdit(clanId);
            if (!result.IsLoaded)
            {
                return CallResult<Clan>.Empty;
            }
            var clan = result.Objects.Cast<Clan>().First();
            return new CallResult<Clan>(clan);
        }

        /// <summary>
        /// Saving and joining both report success only through the reply's IsLoaded flag, and no
        /// other data from the reply is used.
        /// </summary>
        public async Task<bool> SaveClan(Clan settings)
        {
            var result = await this.repository.SetClan(settings);
            return result.IsLoaded;
        }

        public async Task<bool> JoinPlayer(BLBaseGUID clanId, BLBaseGUID playerId, Members.ClanMemberRole role,
            bool doNotForceApprove)
        {
            var args = new JoinPlayerToClanArgs(clanId, playerId, role, doNotForceApprove);
            var result = await this.repository.JoinPlayer(args);
            return result.IsLoaded;
        }
    }
}
