/*
 * Message-box implementation of IPauseAllTournamentsView for unpausing. SetMessage stores the text
 * in a field and ShowDialog displays it, so SetMessage must run first or the dialog shows a null
 * message.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll
{
    internal class UnpauseAllTournamentsView : IPauseAllTournamentsView
    {
        private string message;

        /// <summary>
        /// With counts 3, 5 and 2 and windfalls enabled, the stored text is "Currently paused
        /// &lt;b&gt;3&lt;/b&gt; tournaments, &lt;b&gt;5&lt;/b&gt; sit'n'gos and
        /// &lt;b&gt;2&lt;/b&gt; windfalls." followed by a newline and the question.
        /// </summary>
        public void SetMessage(BLTourneyCounts tourneyCounts, bool windfallEnabled)
        {
            message =
                $"Currently paused <b>{tourneyCounts.RegularTourneyCount}</b> tournaments, " +
                $"<b>{tourneyCounts.SitNGoTourneyCount}</b> sit'n'gos";
            if (windfallEnabled)
            {
                message +=
                    $" and <b>{tourneyCounts.WindfallCount}</b> windfalls";
            }

            message += ".\n";
            message += "Unpause and continue game in all these tournaments?";
        }

        /// <summary>
        /// The returned button caption is compared with Resources.UNPAUSE, so any other outcome
        /// counts as a refusal.
        /// </summary>
        public bool ShowDialog()
        {
            return MessageDialog.Show(
                       message,
                       Resources.UNPAUSE_ALL_TOURNAMENTS,
                       MessageBoxIcon.Asterisk,
                       true,
                       new[] { Resources.UNPAUSE, Resources.CANCEL },
                       null,
                       true)
                   == Resources.UNPAUSE;
        }
    }
}
