/*
 * Formats a rake for stakes view for display: reporting month, currencies, a single game name and
 * faces. The constructor reads the transport once. It looks up the game name in the full game
 * types dictionary of the session data it inherits. Properties gives the rows in the same order
 * the filter lists them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes
{
    internal class BLRakesForStakesFilterView : BLBaseReportFilterView
    {
        private readonly (bool all, IReadOnlyList<string> data)? wallets;
        /// <summary>
        /// This is a single string because the filter allows only one game, unlike the multi-value
        /// wallets and faces.
        /// </summary>
        private readonly string gameType;
        private readonly (bool all, IReadOnlyList<string> data)? faces;
        private readonly string yearMonthFilter;

        public override IReadOnlyList<(string, object)> Properties
            => new List<(string, object)>
            {
                ("Reporting month", this.yearMonthFilter),
                ("Currencies", this.wallets),
                ("Game", this.gameType),
                ("Face", this.faces),
            };

        public BLRakesForStakesFilterView(TRakesForStakesFilterView transport, IServer server)
            : base(transport, server)
        {
            this.yearMonthFilter = FormatYearMonth(transport.year, transport.month);
            this.wallets = FormatWallets(transport.walletTypes, transport.allWalletTypes);
            // sessionData is not set here, so it must be available once the base constructor has
            // run.
            var gamesConfig = this.sessionData.GamesConfig;
            // The overload with no arguments covers all meta types. A game from any group
            // therefore resolves, not only a poker game.
            this.gameType = FormatDictionary(gamesConfig.GetGameTypesDictionary(), transport.gameType);
            this.faces = FormatFaces(transport.faces, transport.allFaces);
        }
    }

}
