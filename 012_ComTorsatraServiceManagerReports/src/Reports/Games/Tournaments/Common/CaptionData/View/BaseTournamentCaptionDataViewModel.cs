/*
 * Copies tournament caption data into read-only display properties: short id text, name, total
 * cost and tourney type. It also keeps the server format provider and creates a
 * TournamentDateFormatProvider for the view to use. All values are set once in the constructor and
 * do not follow later changes to the caption data.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData.View;

internal abstract class BaseTournamentCaptionDataViewModel : BaseViewModel
{
    protected BaseTournamentCaptionDataViewModel(BaseTournamentCaptionData tournamentCaptionData,
        IFormatProvider serverFormatProvider)
    {
        ServerFormatProvider = serverFormatProvider;
        ShortId = tournamentCaptionData.Id.ToShortString();
        Name = tournamentCaptionData.Name;
        TotalCost = tournamentCaptionData.Cost;
        TourneyType = tournamentCaptionData.TourneyType;
        TournamentDateProvider = new TournamentDateFormatProvider();
    }

    public IFormatProvider ServerFormatProvider { get; }
    public IFormatProvider TournamentDateProvider { get; }
    public string ShortId { get; }
    public string Name { get; }
    public TourneyTypes? TourneyType { get; }
    public Money TotalCost { get; }
}
