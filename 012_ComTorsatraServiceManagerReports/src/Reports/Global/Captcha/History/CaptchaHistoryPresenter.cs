/*
 * Drives the CAPTCHA history window. It asks the service for the history, fills the view, and
 * while an attempt is in progress it polls that attempt on each timer tick until the attempt
 * finishes. The constructor wires both directions: it registers itself with the view and assigns
 * the service's two completion callbacks. Each completion first stores data on this object, either
 * the history or fresh info merged into the in-progress row. It then has the view marshal the
 * matching Set…Loaded method onto the UI thread, where the controls are updated.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal class CaptchaHistoryPresenter
    {
        private readonly ICaptchaHistoryView view;
        private readonly CaptchaHistoryService service;
        private readonly CaptchaInfoPresenter infoPresenter;
        /// <summary>
        /// The attempt to preselect once the history arrives; if no row has this Guid, nothing is
        /// selected.
        /// </summary>
        private readonly BLBaseGUID selectedCaptchaId;
        /// <summary>
        /// The caller's permission flag; the Ask button appears only when this flag and the
        /// history's own CanAskCaptcha are both true.
        /// </summary>
        private readonly bool canAskCaptcha;

        /// <summary>
        /// Assigned by OnCaptchaHistoryLoaded before SetCaptchaHistoryLoaded reads it.
        /// </summary>
        private BLCaptchaHistory history;
        /// <summary>
        /// The row being polled. Info updates are merged into this object, which is the same
        /// instance the list is bound to.
        /// </summary>
        private BLCaptchaHistoryRow inProgressRow;

        public CaptchaHistoryPresenter(ICaptchaHistoryView view, CaptchaHistoryService service, BLBaseGUID selectedCaptchaId, bool canAskCaptcha)
        {
            this.view = view;
            this.service = service;
            this.selectedCaptchaId = selectedCaptchaId;
            this.canAskCaptcha = canAskCaptcha;

            infoPresenter = new CaptchaInfoPresenter(view.InfoView, service.FormatProvider, service.ServerDictionaries);
            
            view.SetPresenter(this);

            service.OnCaptchaHistoryLoaded = OnCaptchaHistoryLoaded;
            service.OnCaptchaInfoLoaded = OnCaptchaInfoLoaded;
        }

        public BLCaptchaResults CaptchaResults
        {
            get { return service.CaptchaResults; }
        }

        public void Show()
        {
            view.Show();
        }

        public void Load()
        {
            service.GetCaptchaHistory();
        }

        public void SetCaptchaHistoryLoaded()
        {
            // Only the first in-progress row is tracked and polled, even if more rows are in
            // progress.
            inProgressRow = history.Rows.FirstOrDefault(row => CaptchaResults.InProgress.Equals(row.CaptchaResult));
            if (inProgressRow != null)
            {
                view.StartTimer();
            }

            view.SetPlayerLogin(history.Player.Login);
            infoPresenter.SetCaptchaInfo(history);
            // Newest first. The list keeps the same row objects, which the reference comparison in
            // SetCaptchaInfoLoaded relies on.
            view.SetRows(history.Rows.OrderByDescending(row => row.StartDate).ToList());
            BLCaptchaHistoryRow selectedRow = history.Rows.FirstOrDefault(row => row.Guid.Equals(selectedCaptchaId));
            if (selectedRow != null)
            {
                // The selection goes through the list, whose SelectedValueChanged handler then
                // calls OnRowSelected to fill the details.
                view.SelectedRow = selectedRow;
            }
            view.SetAskCaptchaVisible(canAskCaptcha && history.CanAskCaptcha);
        }

        public void SetCaptchaInfoLoaded()
        {
            // Keeps polling while the fresh info still reports in progress; once the result
            // changes, the timer stays stopped.
            if (CaptchaResults.InProgress.Equals(inProgressRow.CaptchaResult))
            {
                view.StartTimer();
            }

            view.UpdateRows();
            // The details are redrawn only when the user is viewing the row that was just updated.
            if (view.SelectedRow == inProgressRow)
            {
                OnRowSelected();
            }
        }

        public string RowToString(object rowObject)
        {
            BLCaptchaHistoryRow row = (BLCaptchaHistoryRow)rowObject;
            bool passed = CaptchaResults.Passed.Equals(row.CaptchaResult);
            bool inProgress = CaptchaResults.InProgress.Equals(row.CaptchaResult);
            return view.FormatRow(row.StartDate, inProgress, passed, row.AnswerTime);
        }
        
        /// <summary>
        /// Polls the tracked row only; the reply arrives through OnCaptchaInfoLoaded.
        /// </summary>
        public void OnTimer()
        {
            service.GetCaptchaInfo(inProgressRow.Guid);
        }

        public void OnRowSelected()
        {
            BLCaptchaHistoryRow row = (BLCaptchaHistoryRow)view.SelectedRow;
            view.SetInitiator(UserHelper.GetLoginOrSystem(row.Initiator));
            if (CaptchaResults.InProgress.Equals(row.CaptchaResult))
            {
                // TimerPeriod is in milliseconds, so dividing it by 1000 gives the bar maximum in
                // seconds. For example, 60000 with 12.7 s elapsed since TimerStart gives maximum
                // 60 and position 12.
                TimeSpan passed = TimeZoneManager.Instance.GetUtcNow() - row.TimerStart;
                long total = row.TimerPeriod / 1000;
                view.SetCaptchaProgress((int)total, (int)passed.TotalSeconds);
            }
            else
            {
                bool passed = CaptchaResults.Passed.Equals(row.CaptchaResult);
                view.SetCaptchaResult(row.Question, row.Answer, passed, row.AnswerTime);
            }

            var events = row.Events.Select(progressEvent => new Tuple<DateTime, string>(progressEvent.Date, progressEvent.Text));
            view.SetEvents(events);
        }

        public void AskCaptcha()
        {
            service.AskCaptcha();
        }

        private void OnCaptchaHistoryLoaded(BLCaptchaHistory history)
        {
            this.history = history;
            view.OnCaptchaHistoryLoaded();
        }

        private void OnCaptchaInfoLoaded(BLCaptchaInfo captchaInfo)
        {
            // Merges the polled info into the tracked row before the view marshals
            // SetCaptchaInfoLoaded, so the refresh and the details read the updated values.
            inProgressRow.Assign(captchaInfo);
            view.OnCaptchaInfoLoaded();
        }
    }
}
