/*
 * Holds the user's choices for the online players report and turns them into a
 * TPlayersOnlineFilter request. Selector fields for games, OS, client, session type and currency
 * wallets sit beside player fields inherited from BLPlayerFilterBase. The public properties expose
 * them as feature-gated filter fields. GetTransport reads the selected wallet ids first and passes
 * them to each game selector. It copies the other values through TLConverter, fills the login,
 * nickname, email and short ID parts, and returns the result through InitFilter.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    /// <summary>
    /// Serializable and paged; the SerializationInfo constructor below only forwards to the base.
    /// </summary>
    [ClassVersion("1.32")]
	[Paging]
	[Serializable]
	internal class BLPlayerOnlineFilter : BLPlayerFilterBase
	{
		private CasinoGamesFilter casinoGameNames;

		private ChineseGamesFilter chinesePokerGameNames;

		private string gameNameMask;

		/// <summary>
		/// The attribute ties this list to the DYID_OPERATING_SYSTEM_TYPE dictionary, the same one
		/// BLOnlinePlayer uses to name the OS.
		/// </summary>
		[DictionarySelector("DYID_OPERATING_SYSTEM_TYPE")]
		private ListSelector operatingSystems;

		private PokerGamesMultiSelector pokerGameNames;

		private RummyGamesMultiSelector rummyGameNames;

		private RemoteGamesFilter remoteGameGuids;

		private SessionClientSelector sessionClientType;

		/// <summary>
		/// Bound to the same session type dictionary that BLOnlinePlayer uses for its SessionType
		/// column.
		/// </summary>
		[DictionarySelector("DYID_ONLINE_PLAYERS_SESSION_TYPE", true)]
		private ListSelector sessionType;

		[GamesCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Kept as a GUID, while the LoginDeviceIds property reads and writes it as a short string.
        /// </summary>
        private BLBaseGUID loginDeviceIds;

        protected BLPlayerOnlineFilter(IServer server) : base(server)
		{
		}

        protected BLPlayerOnlineFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // Wallet ids are read once up front because each game selector below takes them when
            // producing its names or ids.
            var walletsIds = wallets.GetSelectedIds();
        
            var transport = new TPlayersOnlineFilter
            {
                casinoGameNames = casinoGameNames.GetGameNames(walletsIds).ToArray(),
                chinesePokerGameNames = chinesePokerGameNames.GetGameNames(walletsIds).ToArray(),
                gameNameMask = TLConverter.PrepareString(gameNameMask),
                operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems),
                pokerGameNames = pokerGameNames.GetGameNames(walletsIds).ToArray(),
                rummyGameNames = rummyGameNames.GetGameNames(walletsIds).ToArray(),
                remoteGames = TLConverter.PrepareGuidArray(remoteGameGuids.GetGameIds(walletsIds)),
				loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds),
                sessionClientTypes = TLConverter.PrepareGUIDArray(sessionClientType),
                sessionTypes = TLConverter.PrepareGUIDArray(sessionType),
                firstName = TLConverter.PrepareString(FirstName),
                lastName = TLConverter.PrepareString(LastName),
                fullNameMask = TLConverter.PrepareString(FullName),
                ipAddress = TLConverter.PrepareString(IpAddress),
                networkNames = TLConverter.PrepareNetworkNamesArray(NetworkNames),
                playerGroups = new TPlayerGroups
                {
                    playerGroupGuids = TLConverter.PrepareGUIDArray(PlayerGroups),
                    permanentlyIncludedInGroups = PlayerGroups.PermanentlyIncludedInGroups,
                    permanentlyExcludedFromGroups = PlayerGroups.PermanentlyExcludedFromGroups
                }
            };

            // Each sub-object is created before SetUploadFilterData, which receives it and fills
            // it from the matching mask or value.
            transport.playerLogin = new TPlayerLogin();
            SetUploadFilterData(AccountMask, transport.playerLogin);

            transport.playerNickName = new TPlayerNickname();
            SetUploadFilterData(NickName, transport.playerNickName);

            transport.playerEmail = new TPlayerEmail();
            SetUploadFilterData(Email, transport.playerEmail);

            transport.playerShortId = new TPlayerShortId();
            SetUploadFilterData(ShortId, transport.playerShortId);

            // InitFilter gets the finished transport last, so everything set above is already in
            // place when it runs.
            return InitFilter(transport);
        }

        [FilterCategory, DisplayText("Casino game"), Feature(FeatureKeys.CASINO_BASE)]
        public CasinoGamesFilter CasinoGameNames { get => casinoGameNames; set => casinoGameNames = value; }

        /// <summary>
        /// With FeatureOperator.Or, this filter depends on either the ring games key or the
        /// tournaments key; the poker filter below uses the same pattern.
        /// </summary>
        [FilterCategory, DisplayText("Chinese poker game"), Feature(FeatureOperator.Or, FeatureKeys.CHINESE_POKER_RING_GAMES, FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public ChineseGamesFilter ChinesePokerGameNames { get => chinesePokerGameNames; set => chinesePokerGameNames = value; }

        [FilterCategory, DisplayText("Game name"), EditMaskString(EditMaskKeys.Text7)]
		public string GameNameMask { get => gameNameMask; set => gameNameMask = value; }

		[FilterCategory, DisplayText("OS")]
		public ListSelector OperatingSystems { get => operatingSystems; set => operatingSystems = value; }

        [FilterCategory, DisplayText("Poker game"), Feature(FeatureOperator.Or, FeatureKeys.POKER_RING_GAMES, FeatureKeys.POKER_TOURNAMENTS)]
        public PokerGamesMultiSelector PokerGameNames { get => pokerGameNames; set => pokerGameNames = value; }

        [FilterCategory, DisplayText("Rummy game"), Feature(FeatureKeys.RUMMY_RING_GAMES)]
        public RummyGamesMultiSelector RummyGameNames { get => rummyGameNames; set => rummyGameNames = value; }

        [FilterCategory, DisplayText("Remote game"), Feature(FeatureKeys.REMOTE_GAMES_BASE)]
        public RemoteGamesFilter RemoteGameGuids { get => remoteGameGuids; set => remoteGameGuids = value; }

		[FilterCategory, DisplayText("Currency"), Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets { get => wallets; set => wallets = value; }

		/// <summary>
		/// Round-trips through BLHelper: set parses the text into a GUID and get formats it back in
		/// short form.
		/// </summary>
		[FilterCategory, DisplayText("Device ID"), EditMaskString(EditMaskKeys.ServerString)]
        public string LoginDeviceIds { get => BLHelper.GuidToShortString(loginDeviceIds); set => loginDeviceIds = BLHelper.StringToGuid(value); }

        [FilterCategory, DisplayText("Client")]
        public SessionClientSelector SessionClientType { get => sessionClientType; set => sessionClientType = value; }

        [FilterCategory, DisplayText("Session type")]
		public ListSelector SessionType { get => sessionType; set => sessionType = value; }

		/// <summary>
		/// Orders the filter fields, mixing this class's selectors with inherited ones such as
		/// NetworkNames, AccountMask and PlayerGroups. Wallets comes before the game filters that
		/// take its ids.
		/// </summary>
		public override string[] GetOrderProperties() => new[]
		{
			nameof(SessionType), nameof(NetworkNames), nameof(LoginDeviceIds), nameof(SessionClientType), nameof(OperatingSystems),
			nameof(Wallets), nameof(CasinoGameNames), nameof(PokerGameNames), nameof(ChinesePokerGameNames), nameof(RummyGameNames), nameof(RemoteGameGuids), nameof(GameNameMask), 
            nameof(AccountMask), nameof(NickName), nameof(ShortId), nameof(Email), nameof(FullName), nameof(FirstName), nameof(LastName), nameof(IpAddress),
            nameof(PlayerGroups)
        };

		protected BLPlayerOnlineFilter()
		{
		}
	}
}
