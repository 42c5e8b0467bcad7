/*
 * Display row for one found tournament series, built from a BLFoundTournamentSeries. The creation
 * date is converted to local time and pre-formatted into text in the constructor. After that the
 * row holds only the id, name and that text, and it does not change.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using TournamentStartDateDescription = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.TournamentStartDateDescription;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search
{
    internal class FoundTournamentSeriesRow
    {
        private readonly BLBaseGUID satelliteSeriesId;
        private readonly string name;
        private readonly string creationDate;

        public FoundTournamentSeriesRow(BLFoundTournamentSeries foundTournamentSeries)
        {
            satelliteSeriesId = new BLBaseGUID(foundTournamentSeries.Guid);
            name = foundTournamentSeries.Name;

            // Converts the stored date to local time before formatting, so the displayed date
            // follows the time zone that TimeZoneManager reports at construction.
            var creationDate = TimeZoneManager.Instance.GetLocal(foundTournamentSeries.CreationDate);
            // The "created " prefix is part of the stored value, so both the CreationDate column
            // and GetDescription show it.
            this.creationDate = $"created {new TournamentStartDateDescription(creationDate)}";
        }

        public BLBaseGUID SatelliteSeriesId => satelliteSeriesId;

        /// <summary>
        /// Short form of the id, bound by the view's grey first column.
        /// </summary>
        public string SatelliteSeriesIdString => satelliteSeriesId.ToShortString();

        public string Name => name;

        public string CreationDate => creationDate;

        public string GetDescription()
        {
            // For a series named "Main" this yields "Main (created ...)", with the text built in
            // the constructor.
            return $"{name} ({creationDate})";
        }
    }
}
