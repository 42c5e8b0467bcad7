/*
 * Holds the inputs for the rake for stakes per month report: faces, one game type, wallets and a
 * reporting month. The server constructor takes the session data for the server first. It then
 * builds the game choices, grouped under game meta type names, followed by the wallet choices and
 * the year-month holder. ReportPeriod reads and writes through that holder. CreateTransport sends
 * the face names, the wallet GUIDs, the selected game GUID, and the month and year taken from the
 * holder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes
{
    internal class BLRakesForStakesFilter : BLBaseRequestReportFilter
    {
        /// <summary>
        /// This stores the reporting month. ReportPeriod exposes it as a DateTime, and
        /// CreateTransport reads Month and Year from it.
        /// </summary>
        private readonly YearMonthFilter yearMonthFilter;

        /// <summary>
        /// GetGameTypes needs this, so it must be set before GetGameTypes is called.
        /// </summary>
        private readonly BLSessionData sessionData;

        /// <summary>
        ///     Allows system user to select faces.
        /// </summary>
        [DisplayText("Face")]
        public FaceFilter Faces { get; set; }

        /// <summary>
        ///     Allows system user to select game
        /// </summary>
        [DisplayText("Game")]
        [Required]
        public GroupedComboItemsSingleSelector<BLBaseGUID, string> GameType { get; set; }
        
        /// <summary>
        ///     Allows system user to select wallet.
        /// </summary>
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public MultiSelector<BLBaseGUID, string> WalletsSelector { get; set; }

        [DisplayText("Reporting month")]
        [DisplayFormatString("MMMM yyyy")]
        [Required]
        public DateTime ReportPeriod
        {
            get => this.yearMonthFilter.Date;
            set => this.yearMonthFilter.Date = value;
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_REQREPORTS_RAKE_FOR_STAKES_PER_MONTH;

        public BLRakesForStakesFilter(IServer server)
            : base(server)
        {
            this.Faces = new FaceFilter(server);

            // This assignment must come before GetGameTypes, because GetGameTypes reads
            // this.sessionData.GamesConfig.
            this.sessionData = SessionDataCache.Instance[server];
            // Passing two meta types gives at most two groups in the combo, one for each meta type
            // present in the games configuration.
            var gameTypes = GetGameTypes(GameMetaType.Poker, GameMetaType.ChinesePoker);
            this.GameType = new GroupedComboItemsSingleSelector<BLBaseGUID, string>(gameTypes);
            // Only wallets with the General attribute are offered. The selector is tied to the
            // MULTIPLE_GENERAL_WALLETS feature.
            var wallets = this.sessionData.GetWalletNames(WalletAttributes.General);
            this.WalletsSelector = new MultiSelector<BLBaseGUID, string>(wallets);

            this.yearMonthFilter = new YearMonthFilter();
        }

        /// <summary>
        /// This constructor sets no fields, so yearMonthFilter and sessionData stay null.
        /// </summary>
        protected BLRakesForStakesFilter() { }

        /// <summary>
        /// Builds a map from each meta type's display name to its game types as combo items,
        /// skipping any meta type that the games configuration lacks.
        /// </summary>
        private IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> GetGameTypes(params GameMetaType[] gameMetaTypeIds)
        {
            if (gameMetaTypeIds == null)
                throw new ArgumentNullException(nameof(gameMetaTypeIds));

            var gamesConfig = this.sessionData.GamesConfig;
            var cGameTypes = new Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>>();
            foreach (var gameMetaTypeId in gameMetaTypeIds)
            {
                if (gamesConfig.ContainsGameGameMetaType(gameMetaTypeId))
                {
                    var gameMetaTypeName = gamesConfig.GameMetaTypesDictionary[gameMetaTypeId];
                    var data = gamesConfig.GetGameTypesDictionary(gameMetaTypeId)
                        .Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)).ToList();
                    // Dictionary.Add throws ArgumentException if two requested meta types share
                    // one display name, and also if the same meta type is passed twice.
                    cGameTypes.Add(gameMetaTypeName, data);
                }
            }

            return cGameTypes;
        }

        public override TReportFilter CreateTransport()
        {
            var transport = new TRakesForStakesFilter
            {
                faces = TLConverter.PrepareNetworkNamesArray(this.Faces),
                walletTypes = TLConverter.PrepareGUIDArray(this.WalletsSelector),
                gameType = TLConverter.PrepareGuid(this.GameType.SelectedId),
                month = TLConverter.PrepareGuid(this.yearMonthFilter.Month),
                year = this.yearMonthFilter.Year,
            };
            return transport;
        }

		public override string[] GetOrderProperties()
			=> new[] { nameof(ReportPeriod), nameof(WalletsSelector), nameof(GameType), nameof(Faces) };
    }
}
