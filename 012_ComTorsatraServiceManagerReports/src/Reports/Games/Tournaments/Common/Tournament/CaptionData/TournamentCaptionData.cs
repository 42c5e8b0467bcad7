/*
 * Wraps a transport-layer tournament caption record in the report-side type. Id, cost, name and
 * tourney type go to the base class, and the start date is converted to a nullable DateTime.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData
{
    using System;

    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using Com.Torsatra.ServiceManager.BizLogic;

    internal class TournamentCaptionData : BaseTournamentCaptionData
    {
        public TournamentCaptionData(TTournamentCaptionData tournamentCaptionData, IServer server)
            : base(tournamentCaptionData.id, tournamentCaptionData.cost, tournamentCaptionData.name, tournamentCaptionData.tourneyType, server)
        {
            // The start date stays nullable, and the formatter leaves out the date part when it
            // has no value.
            this.StartDate = TLConverterBase.GetDateTimeNullable(tournamentCaptionData.startDate);
        }
        
        public DateTime? StartDate { get; }
    }
}
