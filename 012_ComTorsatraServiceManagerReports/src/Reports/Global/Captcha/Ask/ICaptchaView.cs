/*
 * View contract for asking a player a captcha. SetPresenter gives the view its CaptchaPresenter,
 * and InfoView exposes a sub-view for session details. Load outcomes arrive through
 * OnCaptchaInfoLoaded, or through OnCaptchaInfoFailed with an error code. Progress comes as a
 * position against a maximum, and button setters control the new, ask, lock, ban and kick actions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal interface ICaptchaView
    {
        ICaptchaInfoView InfoView { get; }

        void SetPresenter(CaptchaPresenter presenter);
        void SetPlayerLogin(string playerLogin);
        void StartTimer();
        void OnCaptchaInfoLoaded();
        void OnCaptchaInfoFailed(string errorCode);
        void ShowInfo();

        void SetCaptchaProgress(int maximum, int position);
        /// <summary>
        /// The arguments here are passed, question, answer and a plain int time. The history view's
        /// SetCaptchaResult instead takes question, answer, passed and a nullable time.
        /// </summary>
        void SetCaptchaResult(bool passed, string question, string answer, int time);

        void SetEvents(IEnumerable<Tuple<DateTime, string>> events);

        void SetNewButtonVisible(bool visible);
        /// <summary>
        /// The three flags are separate, so lock, ban and kick can each be enabled independently.
        /// </summary>
        void SetLockButtonsEnabled(bool lockEnabled, bool banEnabled, bool kickEnabled);
        void SetLockButtonVisible(bool visible);
        void SetAskButtonVisible(bool visible);

        void SetError(string text, string tooltip);

        void Show();
    }
}
