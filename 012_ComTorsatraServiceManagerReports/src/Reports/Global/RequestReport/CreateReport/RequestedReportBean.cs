/*
 * Carries the data and callbacks of a create-report wizard: report type names keyed by GUID,
 * feature flags, column group lists, currency, tournament and top-player filters, and a
 * documentation page link. It only holds values and has no logic of its own.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Helpers;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    internal class RequestedReportBean
    {
        public BLRequestedReportWizard RequestedReportWizard { get; set; }
        public IDictionary<BLBaseGUID, string> ReportTypes { get; set; }
        public ServerConstants.BLRequestedReportTypes RequestedReportTypes { get; set; }
        public bool FinancialActivityEnabled { get; set; }
        public bool ClubGamesEnabled { get; set; }
        public bool TournamentsEnabled { get; set; }
        public bool CasinoGamesEnabled { get; set; }
        public bool RemoteGamesEnabled { get; set; }
        public bool IsMultipleGeneralWallets { get; set; }
        /// <summary>
        /// These lists have the same type that PlayerVisibleColumnsControl.Init takes, and Init
        /// throws on an empty list.
        /// </summary>
        public IReadOnlyList<BLIdentifiableValuesGroup> ActivePlayersListColumnsConfig { get; set; }
        public IReadOnlyList<BLIdentifiableValuesGroup> TopPlayersColumnsConfig { get; set; }
        public string CurrencyCode { get; set; }
        public TournamentStatisticsFilterBean TournamentStatisticsFilterBean { get; set; }
        public ServerConstants.BLTopPlayersFilterType TopPlayersFilterTypes { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; set; }

        /// <summary>
        /// Save and OnSave are public delegate fields rather than properties. They stay null until
        /// assigned, and invoking one while it is null throws.
        /// </summary>
        public Action Save;
        public Action<bool> OnSave;
    }
}
