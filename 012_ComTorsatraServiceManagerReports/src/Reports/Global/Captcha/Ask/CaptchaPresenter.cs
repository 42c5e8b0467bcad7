/*
 * Drives the captcha screen for one player by wiring a view to a CaptchaService, receiving the
 * service's load and failure callbacks, and turning the loaded BLCaptchaInfo into view state. A
 * successful load stores the info and notifies the view, and SetCaptchaInfoLoaded then renders
 * that stored info, so it must follow a load. A failure reaches the view only when its code is a
 * key of the errors table, which SetCaptchaInfoFailed turns into a title and a detail. Button
 * handlers send ask, refresh and ban or kick requests to the service, while lock goes through a
 * player status-change action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal class CaptchaPresenter
    {
        private readonly ICaptchaView view;
        private readonly CaptchaService service;
        private readonly CaptchaInfoPresenter infoPresenter;

        private readonly bool lockPlayerVisible;
        /// <summary>
        /// When true, a session with no captcha result asks at once instead of showing the Ask
        /// button.
        /// </summary>
        private readonly bool forseAsk;

        /// <summary>
        /// The last info the service delivered; null until the first successful load, and every
        /// render and the lock action read it.
        /// </summary>
        private BLCaptchaInfo captchaInfo;

        public CaptchaPresenter(ICaptchaView view, CaptchaService service, bool lockPlayerEnabled, bool banPlayerEnabled, bool kickPlayerEnabled, bool forseAsk)
        {
            this.view = view;
            this.service = service;
            this.forseAsk = forseAsk;

            infoPresenter = new CaptchaInfoPresenter(view.InfoView, service.FormatProvider, service.ServerDictionaries);
            view.SetPresenter(this);
            view.SetLockButtonsEnabled(lockPlayerEnabled, banPlayerEnabled, kickPlayerEnabled);
            // After a finished captcha the lock button shows if either lock or ban is enabled; the
            // kick flag plays no part here.
            lockPlayerVisible = lockPlayerEnabled | banPlayerEnabled;

            // These are assignments, not subscriptions, so they replace any callbacks set earlier
            // on the same service instance.
            service.OnCaptchaInfoLoaded = OnCaptchaInfoLoaded;
            service.OnCaptchaInfoFailed = OnCaptchaInfoFailed;
        }

        public void Show()
        {
            view.Show();
        }

        private void OnCaptchaInfoLoaded(BLCaptchaInfo captchaInfo)
        {
            this.captchaInfo = captchaInfo;
            view.OnCaptchaInfoLoaded();
        }

        private void OnCaptchaInfoFailed(string errorCode)
        {
            // Unknown codes stop here, so any code the view receives is a key of the errors table
            // used by SetCaptchaInfoFailed.
            if (!errors.ContainsKey(errorCode))
                return;

            view.OnCaptchaInfoFailed(errorCode);
        }

        /// <summary>
        /// Maps server error codes to a title and a detail text for the view; the tournament-status
        /// entry has an empty detail.
        /// </summary>
        private static readonly IDictionary<string, Tuple<string, string>> errors = new Dictionary<string, Tuple<string, string>>
        {
            { "CANNOT_INITIATE_CAPTCHA", new Tuple<string, string>("Player left this table", "Game session is closed")},
            { "CANNOT_INITIATE_CAPTCHA_PLAYER_TOOK_PLACE", new Tuple<string, string>("Player took place", "Player already took place in tournament")},
            { "CANNOT_INITIATE_CAPTCHA_TOURNAMENT_IS_IN_INVALID_STATUS", new Tuple<string, string>("Tournament has not started yet", string.Empty)},
        };

        #region loading by session

        public void SetCaptchaInfoLoaded()
        {
            view.SetPlayerLogin(captchaInfo.Player.Login);
            infoPresenter.SetCaptchaInfo(captchaInfo);

            // With no result yet, the view either offers the Ask button or, when forseAsk is set,
            // the captcha is asked at once.
            if (captchaInfo.CaptchaResult == null)
            {
                if (!forseAsk)
                {
                    view.SetAskButtonVisible(true);
                    view.ShowInfo();
                }
                else AskCaptcha();
            }
            else
            {
                var results = service.CaptchaResults;
                if (results.InProgress.Equals(captchaInfo.CaptchaResult))
                {
                    // TimerPeriod is in milliseconds; for a period of 60000 started 15.7 s ago,
                    // the view gets a maximum of 60 and 15 passed, because the casts truncate.
                    var passedMiliSeconds = TimeZoneManager.Instance.GetUtcNow() - captchaInfo.TimerStart;
                    var maxSeconds = captchaInfo.TimerPeriod / 1000;
                    view.SetCaptchaProgress((int) maxSeconds, (int) passedMiliSeconds.TotalSeconds);
                    view.StartTimer();
                }
                else
                {
                    // A finished captcha reports its duration as the time from the first to the
                    // last event, and the new-ask button shows only while SessionFinishDate is
                    // still DateTime.MinValue.
                    var startDate = captchaInfo.Events.First().Date;
                    var passedTimeSpan = captchaInfo.Events.Last().Date - startDate;
                    var isActive = captchaInfo.SessionFinishDate > DateTime.MinValue;

                    view.SetNewButtonVisible(!isActive);
                    view.SetAskButtonVisible(false);
                    view.SetLockButtonVisible(lockPlayerVisible);
                    view.SetCaptchaResult(results.Passed.Equals(captchaInfo.CaptchaResult), captchaInfo.Question, captchaInfo.Answer, (int) passedTimeSpan.TotalSeconds);
                }

                // Events are listed for both running and finished captchas, as date and text pairs
                // in the order the info holds them.
                var events = from progressEvent in captchaInfo.Events
                             select new Tuple<DateTime, string>(progressEvent.Date, progressEvent.Text);
                view.SetEvents(events);
            }
        }

        public void SetCaptchaInfoFailed(string errorCode)
        {
            view.SetAskButtonVisible(false);

            var tuple = errors[errorCode];
            view.SetError(tuple.Item1, tuple.Item2);
        }

        #endregion

        #region Player actions

        public void LockPlayer()
        {
            new ChangePlayerStatusActionLogic(ChangePlayerStatusBean.ActionTypes.Lock, captchaInfo.Player, service.Server).Call();
        }

        public void BanPlayer()
        {
            service.BanPlayer();
        }

        public void KickPlayer()
        {
            service.KickPlayer();
        }
        #endregion

        #region Server calls

        public void AskCaptcha()
        {
            view.SetNewButtonVisible(false);
            // The Ask button is made visible while the request runs; the result returns through
            // the same loaded or failed callbacks as a lookup.
            view.SetAskButtonVisible(true);
            view.SetLockButtonVisible(false);
            service.AskCaptcha();
        }

        public void GetCaptchaInfo()
        {
            service.GetCaptchaInfo();
        }

        public void ShowHelp()
        {
            Helpers.WebDocPages.DOCS_URL_CAPTCHA_START.Open(service.WebDocPageUrl);
        }

        #endregion
    }
}
