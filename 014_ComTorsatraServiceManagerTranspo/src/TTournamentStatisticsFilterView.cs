/*
 * Keeps the three guids of TTournamentStatisticsFilter and adds display data: tournament and
 * settings caption objects and the series name.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTournamentStatisticsFilterView
        : TReportFilterView
    {
        public TTournamentCaptionData tournamentCaption;
        public TGuid tournamentId;
        public TGuid tournamentSeriesId;
        public String tournamentSeriesName;

        public TTournamentSettingsCaptionData tournamentSettingsCaption;

        public TGuid tournamentSettingsId;
    }
}
