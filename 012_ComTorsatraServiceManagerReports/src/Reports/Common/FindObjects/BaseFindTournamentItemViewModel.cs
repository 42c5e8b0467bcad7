/*
 * Base view model for a tournament row in search results. The constructor copies the name, total
 * cost and tourney type fields from a BaseFoundTournament and shortens its Guid with
 * ToShortString. It also stores the server format provider and creates a date format provider for
 * the row. Every property is get-only and fixed at construction.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects
{
    internal class BaseFindTournamentItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Protected, so only derived row view models can create it.
        /// </summary>
        protected BaseFindTournamentItemViewModel(BaseFoundTournament tournament, ServerFormatProvider provider)
        {
            FormatProvider = provider;
            ShortId = tournament.Guid.ToShortString();
            Name = tournament.Name;
            TotalCost = tournament.TotalCost;
            TourneyType = tournament.TourneyType;
            TourneyTypeName = tournament.TourneyTypeName;
            // Each row gets its own FoundTournamentDateFormatProvider instance; this one is not
            // shared with FormatProvider.
            TournamentDateProvider = new Games.Tournaments.Common.Search.FoundTournamentDateFormatProvider();
        }

        public IFormatProvider FormatProvider { get; }
        public IFormatProvider TournamentDateProvider { get; }
        public string ShortId { get; }
        public string Name { get; }
        public TourneyTypes? TourneyType { get; }
        public string TourneyTypeName { get; }
        public Money TotalCost { get; }
    }
}
