/*
 * Finds satellite links whose buy-ins cannot go to a Live tournament and, if the user agrees,
 * switches those settings to send buy-ins to the house. The constructor keeps only links that meet
 * three conditions: the up setting is Live, the current setting pays out tickets for surviving,
 * and its prize pool usage is not already House. HasLinksForChange tells the caller whether that
 * set is empty. ChangePrizePoolForUpLiveTournament then asks for confirmation in a dialog titled
 * by the operation type and returns true only when the user chose Change. The set is computed
 * once, so these calls read a fixed snapshot of the links.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using BLHelper = Com.Torsatra.ServiceManager.BizLogic.BLHelper;
using BLConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLConstants;
using OperationType = Com.Torsatra.ServiceManager.Reports.Common.GUI.OperationType;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using TourneyTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes;
using TournamentPrizePoolUsageType = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.TournamentPrizePoolUsageType;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    internal class TournamentSettingChange
    {
        private readonly BLConstants constants;
        /// <summary>
        /// The button captions double as the dialog's return values, so the comparison in
        /// ChangePrizePoolForUpLiveTournament depends on these exact strings.
        /// </summary>
        private const string
            CHANGE_BUTTON = "Change",
            CANCEL_BUTTON = "Cancel";

        private readonly ICollection<BLTournamentSeriesLink> changeLinks;

        public TournamentSettingChange(BLConstants constants, IEnumerable<BLTournamentSeriesLink> links)
        {
            this.constants = constants;
            // Filtering happens once here; later edits to the links, including the ones made
            // below, do not alter this list or HasLinksForChange.
            changeLinks = links.Where(IsTicketsForSurvivingLeadsToLive).ToList();
        }

        public bool HasLinksForChange => changeLinks.Any();

        /// <summary>
        /// Returns false for Cancel and for any other dialog result, and then no setting is
        /// changed.
        /// </summary>
        public bool ChangePrizePoolForUpLiveTournament(OperationType operationType)
        {
            // The message lists every collected setting by name, so the user confirms the whole
            // set at once rather than link by link.
            if (ShowChangeMessageDialog(GetNames(changeLinks), operationType) == CHANGE_BUTTON)
            {
                foreach (var link in changeLinks)
                {
                    // The change is made directly on the shared setting objects held by the links,
                    // so it takes effect for every holder of those settings.
                    link.CurrentTournamentSetting.PrizePoolUsage = TournamentPrizePoolUsageType.House;
                }

                return true;
            }

            return false;
        }

        private static string ShowChangeMessageDialog(string settingNames, OperationType operationType)
        {
            return MessageDialog.Show($"Buy-ins of '{settingNames}' can't be moved to Live tournament.\nChange settings of these tournaments to 'Move buy-ins to house'?",
                GetTitle(operationType), MessageBoxIcon.Question, true, new[] { CHANGE_BUTTON, CANCEL_BUTTON });
        }

        private static string GetNames(IEnumerable<BLTournamentSeriesLink> links)
        {
            // Names are taken from the current settings, since those are the settings whose prize
            // pool usage would be changed.
            return BLHelper.GetCommaSeparatedString(links.Select(link => link.CurrentTournamentSetting.Name));
        }

        private static string GetTitle(OperationType operationType)
        {
            // Create and Clone share the create title, Edit has its own, and any other operation
            // type falls through to an empty title.
            switch (operationType)
            {
                case OperationType.Create:
                case OperationType.Clone:
                    return Properties.Resources.CREATE_POKER_SATELLITE_SERIES;
                case OperationType.Edit:
                    return Properties.Resources.EDIT_POKER_SATELLITE_SERIES;
            }

            return string.Empty;
        }

        private static bool IsLiveTournament(BLBaseTournamentSetting tournamentSetting)
        {
            // A missing up setting counts as not Live, which lets links at the top of a series
            // pass this test safely.
            return tournamentSetting != null && tournamentSetting.TourneyType == TourneyTypes.Live;
        }

        private bool IsTicketsForSurviving(BLBaseTournamentSetting currentTournamentSetting)
        {
            return currentTournamentSetting.PayoutTableType.Equals(constants.PayoutStructureTypes.TicketsForSurviving);
        }

        private bool IsPrizePoolUsedInHouse(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.PrizePoolUsage.Equals(TournamentPrizePoolUsageType.House);
        }

        private bool IsTicketsForSurvivingLeadsToLive(BLTournamentSeriesLink link)
        {
            var currentTournamentSetting = link.CurrentTournamentSetting;

            // The && order puts the Live test on the up setting first, so the two checks on the
            // current setting run only for links that lead into a Live tournament.
            return IsLiveTournament(link.UpTournamentSetting)
                && IsTicketsForSurviving(currentTournamentSetting)
                && !IsPrizePoolUsedInHouse(currentTournamentSetting);
        }
    }
}
