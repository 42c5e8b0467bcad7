/*
 * Shows informational dialogs about cash drop contest changes: a start date inside the period, or
 * a changed number of drops. Each dialog offers to jump to the contests list. The only other state
 * is the links manager and the source report supplied at construction, which are used for that
 * navigation.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2
{
    internal class CashDropInfoShower
    {
        private readonly ILinksManager linksManager;
        private readonly ContestSettingsReport report;

        public CashDropInfoShower(ILinksManager linksManager, ContestSettingsReport report)
        {
            this.linksManager = linksManager;
            this.report = report;
        }

        public void ShowStartDateInPast()
        {
            ShowCashDropInfo("Contest starts not from the beginning of the period.\n" +
                "Some drops may be missed.\n" +
                "To check contest's drops please use 'Contest details' form in 'Contests list' report.");
        }

        public void ShowDropNumberChanged()
        {
            ShowCashDropInfo("Number of payments has been changed.\nNew value will be applied to the next contest and not affect the active contest.\n" +
                "To redistribute drops in active contest please use 'Contest details' form in 'Contests list' report.");
        }

        private void ShowCashDropInfo(string message)
        {
            // The dialog returns the caption of the button that was pressed. Any result other than
            // the first button, including a plain close, returns without navigating.
            if (MessageDialog.Show(message, "Information", MessageBoxIcon.Asterisk, true,
                new[] { "View contests list", "Close" }, null, true) != "View contests list")
            {
                return;
            }

            var xReport = report;
            // Navigates through the links manager under the CONTESTS_LINK key, with the settings
            // report as the single source report.
            linksManager.Goto(new[] { xReport }, "CONTESTS_LINK");
        }
    }
}
