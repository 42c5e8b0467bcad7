/*
 * Shows one player's CAPTCHA history: a list of attempts on the left and, for the selected
 * attempt, its initiator, its result or countdown progress, and its event log on the right. The
 * form only displays data. Its event handlers forward load, selection, timer ticks and button
 * clicks to CaptchaHistoryPresenter, and the presenter calls the setters below to fill the
 * controls. SetPresenter must run before the form loads, because the Load handler calls
 * presenter.Load. Load results go through Invoke so that the presenter's updates run on the thread
 * that owns the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal partial class CaptchaHistoryForm : BaseForm, ICaptchaHistoryView
    {
        /// <summary>
        /// Set once by SetPresenter; every handler below dereferences it, so it has to be set
        /// before the form is shown.
        /// </summary>
        private CaptchaHistoryPresenter presenter;

        public CaptchaHistoryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the embedded info control so the presenter can build its CaptchaInfoPresenter on
        /// it.
        /// </summary>
        public ICaptchaInfoView InfoView
        {
            get { return captchaInfoControl; }
        }

        /// <summary>
        /// The values are the row objects bound by SetRows, so the presenter can cast them back and
        /// compare them by reference.
        /// </summary>
        public object SelectedRow
        {
            get { return listBoxControl.SelectedValue; }
            set { listBoxControl.SelectedValue = value; }
        }

        public void SetPresenter(CaptchaHistoryPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// Called by the presenter when the history arrives. Invoke runs SetCaptchaHistoryLoaded on
        /// the thread that owns the form and waits for it to finish. The guard returns quietly when
        /// the form is already disposed or has no window handle, because Invoke cannot be used in
        /// either state.
        /// </summary>
        public void OnCaptchaHistoryLoaded()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            Invoke(new MethodInvoker(presenter.SetCaptchaHistoryLoaded));
        }

        /// <summary>
        /// Same as OnCaptchaHistoryLoaded, but runs SetCaptchaInfoLoaded for each poll result of
        /// the in-progress attempt.
        /// </summary>
        public void OnCaptchaInfoLoaded()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            Invoke(new MethodInvoker(presenter.SetCaptchaInfoLoaded));
        }

        /// <summary>
        /// The explicit interface member maps the view's Show to the non-modal Form.Show.
        /// </summary>
        void ICaptchaHistoryView.Show()
        {
            Show();
        }

        public void SetPlayerLogin(string playerLogin)
        {
            Text = "CAPTCHA history for " + playerLogin;
        }

        /// <summary>
        /// The item text does not come from the rows themselves; CustomItemDisplayText asks the
        /// presenter for it.
        /// </summary>
        public void SetRows(object rows)
        {
            listBoxControl.DataSource = rows;
        }

        /// <summary>
        /// Repaints the list so that CustomItemDisplayText recomputes the text of a row whose data
        /// changed in place after a poll.
        /// </summary>
        public void UpdateRows()
        {
            listBoxControl.Refresh();
        }

        /// <summary>
        /// Builds one list line: the start time in 12-hour form (hh), a tab, the status, then the
        /// duration. Passed takes precedence; Failed means neither passed nor in progress. For
        /// example, a passed attempt started at 14:05:09 with time 7 gives
        /// "02:05:09\t&lt;color=green&gt;Passed&lt;/color&gt; in 7 sec". An in-progress attempt
        /// ends in "In progress " with an empty time part, and a finished attempt without a time
        /// ends in "no answer".
        /// </summary>
        public string FormatRow(DateTime startDate, bool inProgress, bool passed, int? time)
        {
            string passedText;
            if (passed)
            {
                string greenText = string.Format("<color={0}>{1}</color>", "green", "Passed");
                passedText = greenText;
            }
            else if (!inProgress)
            {
                string redText = string.Format("<color={0}>{1}</color>", "red", "Failed");
                passedText = redText;
            }
            else
            {
                passedText = "In progress";
            }
            string timeText;
            if (inProgress)
            {
                timeText = string.Empty;
            }
            else if (time.HasValue)
            {
                timeText = string.Format("in {0} sec", time);
            }
            else
            {
                timeText = "no answer";
            }
            string text = string.Format("{0:hh:mm:ss}\t{1} {2}", startDate, passedText, timeText);
            return text;
        }

        /// <summary>
        /// Starts one poll cycle; timer_Tick stops the timer again, so each call yields at most one
        /// tick, 5000 ms later.
        /// </summary>
        public void StartTimer()
        {
            timer.Start();
        }

        /// <summary>
        /// The label allows HTML strings, so the b tags render the prefix in bold.
        /// </summary>
        public void SetInitiator(string initiator)
        {
            string boldText = string.Format("<b>{0}</b>", "Initiator: ");
            initiatorLabelControl.Text = boldText + initiator;
        }

        /// <summary>
        /// Both values are in seconds. The progress bar and the result label take turns in the
        /// layout, so showing one hides the other.
        /// </summary>
        public void SetCaptchaProgress(int maximum, int position)
        {
            progressBarControl.Properties.Maximum = maximum;
            progressBarControl.Position = position;
            resultLabelControl.Visible = false;
            progressBarControl.Visible = true;
        }

        /// <summary>
        /// Colours the answer green when passed, shows gray "no answer" for a null or empty answer,
        /// and red otherwise. For example, question "3+4", answer "7", passed, time 5 gives "Q/A: "
        /// in bold followed by "3+4/&lt;color=green&gt;7&lt;/color&gt; in 5 sec".
        /// </summary>
        public void SetCaptchaResult(string question, string answer, bool passed, int? time)
        {
            if (passed)
            {
                answer = string.Format("<color={0}>{1}</color>", "green", answer);
            }
            else if (string.IsNullOrEmpty(answer))
            {
                answer = string.Format("<color=gray>{0}</color>", "no answer");
            }
            else
            {
                answer = string.Format("<color={0}>{1}</color>", "red", answer);
            }
            string timeText;
            if (time.HasValue)
            {
                timeText = string.Format("in {0} sec", time);
            }
            else
            {
                timeText = string.Empty;
            }
            string qaText = string.Format("{0}/{1} {2}", question, answer, timeText);
            string boldText = string.Format("<b>{0}</b>", "Q/A: ");
            resultLabelControl.Text = boldText + qaText;
            resultLabelControl.Visible = true;
            progressBarControl.Visible = false;
        }

        /// <summary>
        /// Prints the first event with its full date through DateTimeFormatProvider. Each later
        /// event shows whole seconds since that first event, because previousDate is assigned only
        /// in the first iteration. For example, events at 10:00:00, 10:00:05 and 10:00:12 give the
        /// dated line, then "+ 5 sec, …" and "+ 12 sec, …". The int cast truncates fractions, and
        /// an empty sequence clears the memo.
        /// </summary>
        public void SetEvents(IEnumerable<Tuple<DateTime, string>> events)
        {
            ICollection<string> eventStrings = new List<string>();
            DateTime? previousDate = null;
            foreach (Tuple<DateTime, string> ev in events)
            {
                string text;
                if (previousDate.HasValue)
                {
                    TimeSpan span = ev.Item1 - previousDate.Value;
                    text = string.Format("+ {0} sec, {1}", (int)span.TotalSeconds, ev.Item2);
                    eventStrings.Add(text);
                }
                else
                {
                    text = string.Format(new DateTimeFormatProvider(), "{0}, {1}", ev.Item1, ev.Item2);
                    eventStrings.Add(text);
                    previousDate = ev.Item1;
                }
            }

            eventsMemoEdit.Text = string.Join("\r\n", eventStrings);
        }

        public void SetAskCaptchaVisible(bool visible)
        {
            askCaptchaSimpleButton.Visible = visible;
        }

        private void CaptchaHistoryForm_Load(object sender, EventArgs e)
        {
            presenter.Load();
        }

        /// <summary>
        /// Stops before polling so no second tick fires while the request is pending; the presenter
        /// restarts the timer only if the attempt is still in progress.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            presenter.OnTimer();
        }

        private void listBoxControl_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            e.DisplayText = presenter.RowToString(e.Item);
        }

        /// <summary>
        /// Any change of selection, including one made through SelectedRow, redraws the detail
        /// panel.
        /// </summary>
        private void listBoxControl_SelectedValueChanged(object sender, EventArgs e)
        {
            presenter.OnRowSelected();
        }

        private void askCaptchaSimpleButton_Click(object sender, EventArgs e)
        {
            presenter.AskCaptcha();
        }

        /// <summary>
        /// Only closes the form; the Dispose override then releases the designer components.
        /// </summary>
        private void closeSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
