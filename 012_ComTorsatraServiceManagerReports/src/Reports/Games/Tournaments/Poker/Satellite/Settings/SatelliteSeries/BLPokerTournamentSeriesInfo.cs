/*
 * Builds the read-only report row for a poker satellite series from its transport record. The
 * protected constructor converts each transport field once. Dates go through TLConverter, and the
 * currency comes from the wallet and pocket ids. The settings are joined into one string, the
 * status goes through a types selector, and the two started counts become link values. GetCaption
 * and GetOrderProperties give the report grid its title and column order.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    [ClassVersion("1.5")]
    class BLPokerTournamentSeriesInfo : BLReportBase
    {
        protected BLPokerTournamentSeriesInfo(TPokerTournamentSeriesInfo transport, IServer server)
            : base(transport, server)
        {
            this.Name = transport.name;
            this.CreationDate = TLConverter.GetDateTime(transport.creationDate);
            this.FinishDate = TLConverter.GetDateTime(transport.finishDate);

            BLBaseGUID walletId = TLConverter.GetBaseGUID(transport.wallet);
            // The pocket id is mapped to a nullable PocketType through the wallet-pocket
            // converter. The nullable value is passed as is to the currency lookup, together with
            // the wallet id.
            PocketType? pocketType = new PocketTypesEnumConverter(Constants.WalletPocket).CreateEnum(TLConverter.GetBaseGUID(transport.pocket));
            this.CurrencyCode = SessionData.GetPocketWalletCurrencyCode(pocketType, walletId);

            var settings = transport.settings;
            // Settings stays null when the array is null or empty. Otherwise the entries are
            // joined, so ["A", "B"] becomes "A / B".
            if (settings != null && settings.Length > 0)
            {
                this.Settings = string.Join(" / ", settings);
            }

            // The raw status value is resolved against the "DYID_TOURNAMENT_SERIES_STATUS" type
            // list on this server.
            this.Status = TLConverter.GetTypesSelector("DYID_TOURNAMENT_SERIES_STATUS", server, transport.status);

            var startedTournaments = transport.startedTournaments;
            // The link flag is true only for a positive count. A zero count shows as plain 0, with
            // no active link to the history report named on the property.
            this.StartedTournaments = new NumericLinkValue(startedTournaments, startedTournaments > 0);

            var startedSitngos = transport.startedSitngos;
            this.StartedSitngos = new NumericLinkValue(startedSitngos, startedSitngos > 0);
        }

        /// <summary>
        /// Leaves every get-only property at its default: null for the strings and selectors,
        /// DateTime.MinValue for the dates.
        /// </summary>
        protected BLPokerTournamentSeriesInfo()
        {
        }

        [DisplayText("Series name")]
        [CommonCategory]
        public string Name { get; }

        [DisplayText("Status")]
        [CommonCategory]
        public TypesSelector Status { get; }

        [DisplayText("Currency")]
        [CommonCategory]
        public string CurrencyCode { get; }

        [DisplayText("Creation date")]
        [CommonCategory]
        public DateTime CreationDate { get; }

        [DisplayText("Finish date")]
        [CommonCategory]
        public DateTime FinishDate { get; }

        [DisplayText("Settings")]
        [CommonCategory]
        public string Settings { get; }

        [DisplayText("Tournaments")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("POKER_TOURNAMENT_HISTORY_FROM_SERIES_LINK")]
        public NumericLinkValue StartedTournaments { get; }

        [DisplayText("Sit'n'Gos")]
        [CommonCategory]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("POKER_SIT_N_GO_HISTORY_FROM_SERIES_LINK")]
        public NumericLinkValue StartedSitngos { get; }

        public override string GetCaption()
		{
            return "Poker Satellite Series";
		}

        /// <summary>
        /// Column order differs from declaration order: CreationDate, CurrencyCode and Settings
        /// come before Status and FinishDate. Using nameof keeps the list in step with property
        /// renames.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(Name),
                nameof(CreationDate),
                nameof(CurrencyCode),
                nameof(Settings),
                nameof(Status),
                nameof(FinishDate),
                nameof(StartedTournaments),
                nameof(StartedSitngos)
            };
        }
    }
}
