using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Contains all data for filling the controls used in the view for live tournaments.
    /// </summary>
    class LiveTournamentSettingBean
    {
        /// <summary>
        /// Gets or sets list of all languages.
        /// </summary>
        public IReadOnlyList<Language> Languages { get; set; }

        /// <summary>
        /// Gets or sets default language of bo gui interface.
        /// </summary>
        public LanguageCode DefaultLanguageCode { get; set; }

        /// <summary>
        /// Gets or sets operation type for controls.
        /// </summary>
        public OperationType OperationType { get; set; }

        /// <summary>
        /// Gets a value indicating whether tags feature is enabled.
        /// </summary>
        public bool TagsFeatureEnabled { get; set; }

        /// <summary>
        /// Gets or sets the tournament type.
        /// </summary>
        public TournamentType TournamentType { get; set; }

        /// <summary>
        /// Gets or sets the tournament break types.
        /// </summary>
        public ServerConstants.BLTournamentBreakType TournamentBreakTypes { get; set; }

        /// <summary>
        /// Gets or sets time for the tournament start.
        /// </summary>
        public BLOnceSchedule OnceSchedule { get; set; }

        /// <summary>
        /// Wallets are keyed by wallet id. SelectedWalletId is expected to be one of these keys.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, BLWalletType> Wallets { get; set; }
        public PocketWalletCategories PocketWalletCategories { get; set; }

        public ServerConstants.BLPasswordTypes PasswordTypes { get; set; }

        /// <summary>
        /// This is null when no pocket type has been chosen.
        /// </summary>
        public PocketType? SelectedPocketType { get; set; }

        public BLBaseGUID SelectedWalletId { get; set; }

        /// <summary>
        /// It is derived rather than stored, so it always follows OperationType. Only the View
        /// operation makes the view read-only.
        /// </summary>
        public bool IsReadOnly => OperationType == OperationType.View;

        /// <summary>
        /// Games are keyed by a string, and each key maps to one game.
        /// </summary>
        public IDictionary<string, BLBaseGame> Games { get; set; }

        /// <summary>
        /// The callbacks here are set by the view logic, and any of them may be unset. Callers
        /// should check for null before invoking them.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public Action<bool> OnSave { get; set; }

        [ExcludeFromCodeCoverage]
        public Action<TournamentType> TournamentTypeChanged { get; set; }

        [ExcludeFromCodeCoverage]
        public Action<PocketWallet, string> WalletChanged { get; set; }

        [ExcludeFromCodeCoverage]
        public Action<GamesSingleSelector> OnWalletChanged { get; set; }

        /// <summary>
        /// Gets or sets value indicating whether satellite tournament is selected.
        /// </summary>
        public bool IsSatellite { get; set; }

        /// <summary>
        /// Gets or sets tournament setting status.
        /// </summary>
        public string TournamentSettingStatus { get; set; }

        /// <summary>
        /// Gets or sets value containing all game types from server.
        /// </summary>
        public ServerConstants.BLClubGameTypes ClubGameTypes { get; set; }

        /// <summary>
        /// This holds the same time zone id list that the server session cache provides, and it is
        /// used for choosing the start time zone.
        /// </summary>
        public IReadOnlyCollection<string> TimeZoneIds { get; set; }

        /// <summary>
        /// Gets or sets action for save event.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public Action Save { get; set; }
        /// <summary>
        /// This is the documentation page shown for this settings view.
        /// </summary>
        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
