/*
 * Drives a dialog that closes, deactivates, completes or pays prizes for a contest, with all data
 * and actions going through a CloseContestBean. The public constructor registers three bean
 * callbacks. It then shows, hides and preselects radio options from PayPrizesAction and
 * ContestType. When the bean reports that the contest or cash drop paytable has loaded, the
 * matching callback switches to the form's thread with Invoke, fills in the captions and enables
 * Apply. Apply validates, saves the paytable control, copies the option states into the bean and
 * calls Save. OnSaveCompleted then either closes the form or re-enables Apply.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList {
    internal partial class CloseContestForm : BaseForm {
        private readonly CloseContestBean bean;

        /// <summary>
        /// Hides the parts that depend on loaded data until the bean's callbacks fill them in.
        /// </summary>
        private CloseContestForm() {
            InitializeComponent();

            questionLabelControl.Visible = false;
            paytableTemplatesControl.Enabled = false;
            totalPaidLabelControl.Visible = false;
            payCashDropCheckEdit.Text = string.Empty;
            settingLabelControl.Visible = false;
            // Apply becomes enabled only in OnLeaderboardLoaded, after bean.ContestReport has been
            // read.
            applyButton.Enabled = false;
        }

        public CloseContestForm(CloseContestBean bean) : this() {
            this.bean = bean;
            // Each callback wraps its work in Invoke, so it can update controls whichever thread
            // the bean calls it from.
            bean.OnContestLoaded = OnLeaderboardLoaded;
            bean.OnCashDropPaytableLoaded = OnCashDropPaytableLoaded;
            bean.OnSaveCompleted = OnSaveCompleted;

            bool isCashDropV2 = bean.ContestType == ContestType.CashDropV2;
            
            // The deactivate option appears only in close mode for contests other than CashDropV2,
            // but it is checked in every close mode.
            deactivateCheckEdit.Visible = !bean.PayPrizesAction && !isCashDropV2;
            deactivateCheckEdit.Checked = !bean.PayPrizesAction;

            closeCheckEdit.Visible = !bean.PayPrizesAction;

            // Lottery and CashDropV2 contests never show the payout-table option or its paytable
            // control.
            bool showPayPrizes = bean.ContestType != ContestType.Lottery && !isCashDropV2;
            payCheckEdit.Visible = showPayPrizes;
            payCheckEdit.Text = bean.PayPrizesAction ? Resources.COMPLETE_CONTEST_AND_PAY_PRIZES : Resources.DEACTIVATE_CONTEST_AND_PAY_PRIZES;
            
            paytableTemplatesControl.Visible = showPayPrizes;
            // The validation provider is attached to the paytable control, so applyButton_Click's
            // Validate also checks the paytable inputs.
            paytableTemplatesControl.Init(bean.PaytableBean, true, false);
            
            paytableTemplatesControl.SetValidationProvider(validationProvider);

            payCashDropCheckEdit.Visible = isCashDropV2;
            // Preselects the cash-drop option for CashDropV2 contests; its empty caption is filled
            // in by OnCashDropPaytableLoaded.
            payCashDropCheckEdit.Checked = isCashDropV2; 

            completeCheckEdit.Visible = bean.PayPrizesAction;
            completeCheckEdit.Checked = bean.PayPrizesAction;

            // CashDropV2 contests start with "hide from website" checked; other contest types
            // start with it unchecked.
            hideCheckEdit.Checked = isCashDropV2;

            applyButton.Text = bean.PayPrizesAction ? "Pay" : "Apply";
        }

        private void CloseLeaderboardForm_Load(object sender, EventArgs e) {
            Text = bean.PayPrizesAction ? Resources.PAY_PRIZES : Resources.CLOSE_CONTEST;
        }

        private void OnLeaderboardLoaded() {
            Invoke(new MethodInvoker(() => {
                ContestReport contest = bean.ContestReport;
                // In pay mode the label shows only the contest name; otherwise the name is
                // formatted into the deactivate question.
                questionLabelControl.Text = string.Format(bean.PayPrizesAction ? "Contest: {0}" : Resources.Q_DEACTIVATE_CONTEST, contest.Name);
                questionLabelControl.Visible = true;

                Money? totalPaid = contest.ConvertedTotalPaid;
                totalPaidLabelControl.Visible = totalPaid.HasValue;
                if (totalPaid.HasValue) {
                    Money money = totalPaid.Value;
                    Money? payoutLimit = contest.PayoutLimit;
                    // The format gets three arguments: the paid amount as currency text, the raw
                    // Money and the payout limit, which falls back to the default when null. The
                    // resource decides which of them appear.
                    string format = payoutLimit.HasValue ? Resources.X_OUT_OF_Y_ARE_CURRENTLY_PAID_BY_SETTING : Resources.X_ARE_CURRENTLY_PAID_BY_SETTING;
                    totalPaidLabelControl.Text = string.Format(format, money.ToString("c", bean.FormatProvider), money, payoutLimit.GetValueOrDefault());
                }
                
                // Checking this raises payCheckEdit_CheckedChanged, which makes the paytable
                // control editable.
                payCheckEdit.Checked = contest.AutomaticPrizePayment && bean.ContestType != ContestType.Lottery && bean.ContestType != ContestType.CashDropV2;
                
                applyButton.Enabled = true;
            }));
        }

        private void OnCashDropPaytableLoaded() {
            Invoke(new MethodInvoker(() => {
                CashDropPaytable cashDropPaytable = bean.CashDropPaytable;
                // Each prize type shares its captions with its by-stakes variant. The jackpot and
                // prize pool captions insert Amount formatted with the bean's provider; a null
                // Amount leaves that spot blank. Any other type throws.
                switch (cashDropPaytable.PrizeType) {
                    case CashDropPrizeType.Bonuses:
                    case CashDropPrizeType.BonusesDifferByStakes: {
                        payCashDropCheckEdit.Text = "Close contest and pay bonuses to all online players";
                        settingLabelControl.Text = $"Bonuses will be immediately paid according to <href>contest setting</href>";
                        break;
                    }
                    case CashDropPrizeType.Jackpot:
                    case CashDropPrizeType.JackpotDifferByStakes: {
                        payCashDropCheckEdit.Text = $"Close contest and pay {cashDropPaytable.Amount?.ToString(bean.FormatProvider)} Jackpot to all online players";
                        settingLabelControl.Text = $"Jackpot will be immediately paid according to <href>contest setting</href>";
                        break;
                    }
                    case CashDropPrizeType.PrizePool:
                    case CashDropPrizeType.PrizePoolDifferByStakes: {
                        payCashDropCheckEdit.Text = $"Close contest and pay {cashDropPaytable.Amount?.ToString(bean.FormatProvider)} prize pool to all online players";
                        settingLabelControl.Text = $"Prize pool will be immediately paid according to <href>contest setting</href>";
                        break;
                    }
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                settingLabelControl.Visible = true;
            }));
        }

        private void payCheckEdit_CheckedChanged(object sender, EventArgs e) {
            // The paytable control can be edited only while the pay-by-payout-table option is
            // checked.
            paytableTemplatesControl.Enabled = payCheckEdit.Checked;
        }

        private void settingLabelControl_HyperlinkClick(object sender, HyperlinkClickEventArgs e) {
            bean.OpenContestSetting();
        }

        private void applyButton_Click(object sender, EventArgs e) {
            if (!validationProvider.Validate()) {
                return;
            }

            // Saves the paytable control before the bean's Save runs.
            paytableTemplatesControl.Save();
            
            bean.CloseContest = closeCheckEdit.Checked;
            // Either pay option sets PayPrizesNow. The deactivate option is never read; it is what
            // remains when the other options are unchecked.
            bean.PayPrizesNow = payCheckEdit.Checked || payCashDropCheckEdit.Checked;
            bean.CompleteContest = completeCheckEdit.Checked;
            bean.HideContest = hideCheckEdit.Checked;
            // Disabled to block a second Save while one is pending; OnSaveCompleted(false) enables
            // it again.
            applyButton.Enabled = false;
            bean.Save();
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// True closes the dialog; false keeps it open with Apply enabled so the user can retry.
        /// </summary>
        private void OnSaveCompleted(bool enabled) {
            Invoke(new MethodInvoker(() => {
                if (enabled) {
                    Close();
                } else {
                    applyButton.Enabled = true;
                }
            }));
        }
    }
}
