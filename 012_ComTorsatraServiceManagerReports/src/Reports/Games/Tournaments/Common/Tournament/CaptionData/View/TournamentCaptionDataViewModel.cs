/*
 * Extends the shared caption view model with the tournament's start date, copied once from the
 * caption data at construction.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData.View;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData.View;

internal class TournamentCaptionDataViewModel : BaseTournamentCaptionDataViewModel
{
    public TournamentCaptionDataViewModel(TournamentCaptionData tournamentCaptionData, IFormatProvider serverFormatProvider) : base(tournamentCaptionData, serverFormatProvider)
    {
        StartDate = tournamentCaptionData.StartDate;
    }

    /// <summary>
    /// Null when the tournament has no start date, and never updated after construction.
    /// </summary>
    public DateTime? StartDate { get; }
}
