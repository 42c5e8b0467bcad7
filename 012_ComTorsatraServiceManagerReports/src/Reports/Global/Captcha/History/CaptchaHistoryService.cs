/*
 * Supplies the history data and the ask action for one player's CAPTCHA window; subclasses choose
 * the repository query that loads the history and the action logic that asks a new CAPTCHA. The
 * constructor takes the server's format provider, dictionaries and CAPTCHA result constants from
 * shared per-server caches, so the presenter can format and classify rows. Requests go to
 * CaptchaRepository with a completion handler, and each handler passes the first loaded object to
 * the callback the presenter assigned.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal abstract class CaptchaHistoryService
    {
        protected readonly IDataForBunUnbanAction player;
        protected readonly CaptchaRepository repository;

        protected CaptchaHistoryService(IServer server, IDataForBunUnbanAction player)
        {
            this.player = player;
            repository = new CaptchaRepository(server);
            BLSessionData sessionData = SessionDataCache.Instance[server];
            FormatProvider = sessionData.ServerFormatProvider;
            ServerDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            CaptchaResults = sessionData.Constants.CaptchaResults;
        }

        public IFormatProvider FormatProvider { get; private set; }

        public ServerDictionaries ServerDictionaries { get; private set; }

        public BLCaptchaResults CaptchaResults { get; private set; }

        /// <summary>
        /// Write-only from outside: the presenter assigns it and only this class reads it. While it
        /// is unassigned, loaded results are dropped.
        /// </summary>
        public Action<BLCaptchaHistory> OnCaptchaHistoryLoaded { private get; set; }

        public Action<BLCaptchaInfo> OnCaptchaInfoLoaded { private get; set; }

        public abstract void GetCaptchaHistory();

        /// <summary>
        /// Used for polling; every call reports through the same completion handler.
        /// </summary>
        public void GetCaptchaInfo(BLBaseGUID captchaId)
        {
            repository.GetCaptchaInfo(captchaId, OnGetCaptchaInfoCompleted);
        }

        public abstract void AskCaptcha();

        /// <summary>
        /// Uses only the first returned object. A failed load or an empty result is ignored.
        /// </summary>
        protected void OnGetCaptchaHistoryCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (!eventArgs.IsLoaded)
            {
                return;
            }
            var history = eventArgs.Objects.Cast<BLCaptchaHistory>().FirstOrDefault();
            if (history == null)
            {
                return;
            }
            OnCaptchaHistoryLoaded?.Invoke(history);
        }

        /// <summary>
        /// A failed load is ignored. No callback runs, so the presenter never restarts its stopped
        /// timer and polling ends.
        /// </summary>
        private void OnGetCaptchaInfoCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (!eventArgs.IsLoaded)
            {
                return;
            }
            var captchaInfo = eventArgs.Objects.Cast<BLCaptchaInfo>().First();
            OnCaptchaInfoLoaded?.Invoke(captchaInfo);
        }
    }
}
