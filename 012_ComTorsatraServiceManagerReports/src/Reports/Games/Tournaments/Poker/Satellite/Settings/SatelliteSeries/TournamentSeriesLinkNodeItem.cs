/*
 * Tree node wrapper around one BLTournamentSeriesLink. The current, down and up tournament
 * settings are pass-through properties, so reading or assigning them through the node reads or
 * changes the wrapped link itself; any other holder of the same link sees the change. IsDeleted is
 * the only state kept on the node, and it is not written to the link.
 */
using BLConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLConstants;
using BLBaseTournamentSetting = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.BLBaseTournamentSetting;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using TourneyTypes = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes;
using TournamentPrizePoolUsageType = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.TournamentPrizePoolUsageType;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    internal class TournamentSeriesLinkNodeItem
    {
        public TournamentSeriesLinkNodeItem(BLTournamentSeriesLink tournamentSeriesLink)
        {
            TournamentSeriesLink = tournamentSeriesLink;
        }

        /// <summary>
        /// Set once in the constructor; the node never replaces its link.
        /// </summary>
        public BLTournamentSeriesLink TournamentSeriesLink { get; }

        public BLBaseTournamentSetting CurrentTournamentSetting
        {
            get => TournamentSeriesLink.CurrentTournamentSetting;
            set => TournamentSeriesLink.CurrentTournamentSetting = value;
        }

        public BLBaseTournamentSetting DownTournamentSetting
        {
            get => TournamentSeriesLink.DownTournamentSetting;
            set => TournamentSeriesLink.DownTournamentSetting = value;
        }

        public BLBaseTournamentSetting UpTournamentSetting
        {
            get => TournamentSeriesLink.UpTournamentSetting;
            set => TournamentSeriesLink.UpTournamentSetting = value;
        }

        /// <summary>
        /// Kept only on this node, so marking a node deleted leaves the link's own settings
        /// untouched.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
