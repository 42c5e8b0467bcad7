/*
 * Shows the server's general clan settings as a read-only report split into two ordered
 * categories. The constructor copies the flags from TGeneralClansSettings, reads the initial
 * balance only when the TELTARIX_SPECIFIC feature is on, and maps the GUIDs of games that have
 * default templates to game names. The companion descriptor sets how each property is rendered: as
 * HTML text, in bold, or as a memo.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings
{
    [ClassVersion("1.2")]
    class GeneralClansSettingsReport : BLReportBase
    {
        private const string GENERAL_CATEGORY = "General clans settings";
        private const string NEW_CATEGORY = "New clans";

        protected GeneralClansSettingsReport()
        {
        }

        protected GeneralClansSettingsReport(TGeneralClansSettings transport, IServer server)
            : base(transport, server)
        {
            ClansEnabled = transport.enabled;
            NewClanMembersApproval = transport.newMembersMustBeApproved;

            // The balance is filled only when the TELTARIX_SPECIFIC feature is on; otherwise it
            // stays null and the property is hidden by the same feature.
            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TELTARIX_SPECIFIC), server))
                InitialClanBalance = transport.initialClanBalance.GetDecimal();

            GamesEnabled = transport.gamesEnabled;

            // Each game GUID is converted with GetBaseGUID and then used as a key into the
            // game-type dictionary from the session's games config. Games therefore holds display
            // names in the order the server sent them.
            var gameNames = SessionData.GamesConfig.GetGameTypesDictionary();
            Games = transport.gamesWithDefaultTemplates
                             .Select(TLConverterBase.GetBaseGUID)
                             .Select(gameId => gameNames[gameId])
                             .ToList();
        }

        /// <summary>
        /// OrderedCategory places ClansEnabled and NewClanMembersApproval first and second under
        /// the general category; the other three are numbered 1 to 3 under the new-clans category.
        /// </summary>
        [OrderedCategory(GENERAL_CATEGORY, 1)]
        [DisplayText("Clans")]
        public bool ClansEnabled { get; }

        /// <summary>
        /// The label is a single space; the descriptor's formatter turns the value into a full
        /// sentence.
        /// </summary>
        [OrderedCategory(GENERAL_CATEGORY, 2)]
        [DisplayText(" ")]
        public bool NewClanMembersApproval { get; }

        [Feature(FeatureKeys.TELTARIX_SPECIFIC)]
        [OrderedCategory(NEW_CATEGORY, 1)]
        [DisplayText("Initial clan balance")]
        public decimal? InitialClanBalance { get; }

        [OrderedCategory(NEW_CATEGORY, 2)]
        [DisplayText("Clan games")]
        public bool GamesEnabled { get; }

        [OrderedCategory(NEW_CATEGORY, 3)]
        [DisplayText(" ")]
        [MemoString()]
        public IReadOnlyList<string> Games { get; }

        public override string GetCaption() => "General settings";

        public override string[] GetOrderProperties()
        {
            return new[]
                {
                    nameof(ClansEnabled),
                    nameof(NewClanMembersApproval),
                    nameof(InitialClanBalance),
                    nameof(GamesEnabled),
                    nameof(Games)
                };
        }
    }

    /// <summary>
    /// Binds each report property to a static formatter and a rendering mode. The HTML tags
    /// produced by FormatClansEnabled and FormatInitialClanBalance only render because those two
    /// properties are marked AsHtml.
    /// </summary>
    class GeneralClansSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<GeneralClansSettingsReport>
    {
        public override void Configure()
        {
            WithProperty(generalClansSettingsReport => generalClansSettingsReport.ClansEnabled)
                .HasValueFormatter(FormatClansEnabled)
                .AsHtml();

            WithProperty(generalClansSettingsReport => generalClansSettingsReport.NewClanMembersApproval)
                .HasValueFormatter(FormatNewClanMembersApproval);
            
            WithProperty(generalClansSettingsReport => generalClansSettingsReport.InitialClanBalance)
                .HasValueFormatter(FormatInitialClanBalance)
                .AsHtml();

            WithProperty(generalClansSettingsReport => generalClansSettingsReport.GamesEnabled)
                .HasValueFormatter(FormatGamesEnabled)
                .AsBoldFont();

            WithProperty(generalClansSettingsReport => generalClansSettingsReport.Games)
                .HasValueFormatter(FormatGames)
                .AsMemo();
        }

        /// <summary>
        /// For example, true gives "Clans &lt;b&gt;enabled&lt;/b&gt;".
        /// </summary>
        private static string FormatClansEnabled(bool enableClans)
        {
            var enabledOrDisabled = enableClans ? "enabled" : "disabled";

            return $"Clans " + $"<b>{enabledOrDisabled}</b>";
        }

        private static string FormatNewClanMembersApproval(bool newClanMembersApproval)
        {
            return newClanMembersApproval
                ? "New clan members must be approved by clan management"
                : "Joining a clan does not require aprroval";
        }

        /// <summary>
        /// A null balance, as left when the feature is off, becomes 0. The "N" format uses the
        /// current culture with two decimals; under en-US, 1234.5 gives
        /// "&lt;b&gt;1,234.50&lt;/b&gt; CLC".
        /// </summary>
        private static string FormatInitialClanBalance(decimal? balance)
        {
            return $"<b>{balance.GetValueOrDefault():N}</b>" + " CLC";
        }

        private static string FormatGamesEnabled(bool gamesEnabled)
        {
            return gamesEnabled ? "enabled" : "disabled";
        }

        /// <summary>
        /// The items are the game names built in the report constructor, not IDs. Each is prefixed
        /// with "- " and the results are joined with CRLF, so ["A", "B"] gives "- A\r\n- B", and an
        /// empty list gives an empty string.
        /// </summary>
        private string FormatGames(IReadOnlyList<string> games)
        {
            var formattedGames = games
                                .Select(gameId => $"- {gameId}")
                                .ToList();

            return string.Join("\r\n", formattedGames);
        }
    }
}
