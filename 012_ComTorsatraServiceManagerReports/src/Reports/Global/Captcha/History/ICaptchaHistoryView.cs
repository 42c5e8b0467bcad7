/*
 * View contract for a player's captcha history. It receives a CaptchaHistoryPresenter, exposes the
 * same ICaptchaInfoView contract as the ask view, and shows rows handed to it through SetRows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal interface ICaptchaHistoryView
    {
        ICaptchaInfoView InfoView { get; }
        /// <summary>
        /// SelectedRow and SetRows are typed object, so the compiler does not check the row type;
        /// presenter and implementation must agree on it.
        /// </summary>
        object SelectedRow { get; set; }

        void SetPresenter(CaptchaHistoryPresenter presenter);

        void Show();
        void OnCaptchaHistoryLoaded();
        void OnCaptchaInfoLoaded();
        void SetPlayerLogin(string playerLogin);
        void SetRows(object rows);
        void UpdateRows();
        /// <summary>
        /// Returns the display text for one history row, built from its start date, its progress
        /// and pass flags, and an optional time. The time is nullable, so a row can be formatted
        /// without one.
        /// </summary>
        string FormatRow(DateTime startDate, bool inProgress, bool passed, int? time);
        void StartTimer();

        void SetInitiator(string initiator);

        void SetCaptchaProgress(int maximum, int position);
        void SetCaptchaResult(string question, string answer, bool passed, int? time);

        void SetEvents(IEnumerable<Tuple<DateTime, string>> events);

        void SetAskCaptchaVisible(bool visible);
    }
}
