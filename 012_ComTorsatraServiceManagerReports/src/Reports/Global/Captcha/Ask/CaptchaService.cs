/*
 * Asks for and loads player captchas on one server, and reports each outcome through two callback
 * fields. The abstract base holds the repository and per-server settings, and it routes every ask
 * and info request to OnGetCaptchaInfoCompleted, which stores the captcha id on success. The first
 * GetCaptchaInfo looks the captcha up by game session or tournament player, and later calls look
 * it up by that id. Subclasses choose the lookup key and the ban and kick actions:
 * CaptchaTableService uses a game session, and CaptchaTournamentService uses the player's entity
 * id.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal abstract class CaptchaService
    {
        public Action<BLCaptchaInfo> OnCaptchaInfoLoaded;
        public Action<string> OnCaptchaInfoFailed;

        protected readonly IDataForBunUnbanAction player;
        protected readonly CaptchaRepository repository;

        /// <summary>
        /// Null until a load succeeds; after that, GetCaptchaInfo refreshes by this id instead of
        /// by session or player.
        /// </summary>
        private BLBaseGUID captchaId;

        protected CaptchaService(IDataForBunUnbanAction player) : this(player.Server)
        {
            this.player = player;
        }

        /// <summary>
        /// Takes the format provider, dictionaries and captcha result constants from per-server
        /// caches; when this constructor is called directly, player stays null.
        /// </summary>
        protected CaptchaService(IServer server)
        {
            repository = new CaptchaRepository(server);
            Server = server;

            var sessionData = SessionDataCache.Instance[server];
            FormatProvider = sessionData.ServerFormatProvider;
            ServerDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            CaptchaResults = sessionData.Constants.CaptchaResults;
            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public IServer Server { get; }
        public IFormatProvider FormatProvider { get; }
        public ServerDictionaries ServerDictionaries { get; }
        public ServerConstants.BLCaptchaResults CaptchaResults { get; }
        public WebDocPageUrl WebDocPageUrl { get; }

        public abstract void AskCaptcha();

        public void GetCaptchaInfo()
        {
            if (captchaId != null)
                repository.GetCaptchaInfo(captchaId, OnGetCaptchaInfoCompleted);
            else GetCaptcha();
        }

        protected abstract void GetCaptcha();

        protected void OnGetCaptchaInfoCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            var serverErrors = eventArgs.LogicErrors;

            // Only the first logic error code is passed on; when there are no errors and nothing
            // is loaded, neither callback fires.
            if (serverErrors.Any())
            {
                var errorCode = serverErrors.First().Code;
                OnCaptchaInfoFailed?.Invoke(errorCode);
            }
            else if (eventArgs.IsLoaded)
            {
                // Takes the first returned object and keeps its Guid, so the next GetCaptchaInfo
                // queries by captcha id.
                var captchaInfo = eventArgs.Objects.Cast<BLCaptchaInfo>().First();
                captchaId = captchaInfo.Guid;
                OnCaptchaInfoLoaded?.Invoke(captchaInfo);
            }
        }

        public abstract void BanPlayer();

        public abstract void KickPlayer();
    }

    internal class CaptchaTableService : CaptchaService
    {
        private readonly BLBaseGUID gameSessionId;

        /// <summary>
        /// The player's EntityId is used as the game session id for both ask and lookup calls.
        /// </summary>
        public CaptchaTableService(IDataForBunUnbanAction player) : base(player)
        {
            gameSessionId = player.EntityId;
        }

        public CaptchaTableService(BLBaseGUID gameSessionId, IServer server) : base(server)
        {
            this.gameSessionId = gameSessionId;
        }

        public override void AskCaptcha()
        {
            repository.AskCaptchaForGameSession(gameSessionId, OnGetCaptchaInfoCompleted);
        }

        protected override void GetCaptcha()
        {
            repository.GetCaptchaInfoBySession(gameSessionId, OnGetCaptchaInfoCompleted);
        }

        public override void BanPlayer()
        {
            new BanOnTableActionLogic(new[] { player }, Server).Call(false);
        }

        public override void KickPlayer()
        {
            // Table sessions have no kick action, so this call always throws.
            throw new NotSupportedException();
        }
    }

    internal class CaptchaTournamentService : CaptchaService
    {
        public CaptchaTournamentService(IDataForBunUnbanAction player) : base(player) {}

        public override void AskCaptcha()
        {
            repository.AskCaptchaForTournamentPlayer(player.EntityId, OnGetCaptchaInfoCompleted);
        }

        protected override void GetCaptcha()
        {
            repository.GetCaptchaInfoByTournamentPlayer(player.EntityId, OnGetCaptchaInfoCompleted);
        }

        /// <summary>
        /// Ban and kick differ only in the flag passed to the tournament ban action: false bans and
        /// true kicks.
        /// </summary>
        public override void BanPlayer()
        {
            BanPlayer(false);
        }

        public override void KickPlayer()
        {
            BanPlayer(true);
        }

        private void BanPlayer(bool isKick)
        {
            new BanInTournamentActionLogic(new[] { player }, Server).Call(isKick);
        }
    }
}
