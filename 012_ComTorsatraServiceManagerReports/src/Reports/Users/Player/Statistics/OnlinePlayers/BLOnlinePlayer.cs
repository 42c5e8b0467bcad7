/*
 * Turns one TOnlinePlayer transport record into a read-only report row for the online players
 * list. The constructor does all the work. It converts money, strings, dates and GUIDs through
 * TLConverter, resolves currency, client and OS names through the per-server cache and
 * dictionaries, and builds the nickname value from captcha, ban and jackpot data. The annotated
 * properties expose these values to the report. The IDataForBunUnbanAction members pass the same
 * player, game and ban data to the unban actions.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Dictionaries = Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    /// <summary>
    /// Every field is readonly and is set only in the transport constructor, so a row never changes
    /// after it is built. The parameterless constructor leaves all fields at their defaults.
    /// </summary>
    [ClassVersion("1.8")]
	internal class BLOnlinePlayer : BLReportBase, IDataForBunUnbanAction
	{
        private readonly Money bet;
        private readonly string client;
        private readonly string currency;
        private readonly TimeSpan elapsedTime;
        private readonly string email;
        private readonly string face;
        private readonly Money gainLoss;
        private readonly string gameName;
        private readonly string gameType;
        private readonly string ipAddress;
        private readonly string login;
        private readonly string operatingSystemType;
        private readonly Money payout;
        private readonly BLGUID playerGuid;
        private readonly TypesSelector sessionType;
        private readonly int shortId;
        private readonly DateTime startTime;
        private readonly string userAgent;
        /// <summary>
        /// Null when the transport carries no ban info; the same object goes into the nickname
        /// value and out through BanInfo.
        /// </summary>
        private readonly BLBanInfo banInfo;

        public BLOnlinePlayer(TOnlinePlayer transport, IServer server) : base(transport, server)
        {
            bet = TLConverter.GetMoney(transport.bet);
            // The captcha is not stored; it only decides HasCaptcha and feeds the nickname value
            // below.
            BLCaptcha captcha = TLConverter.GetCaptcha(transport.captcha);
            LoginDeviceId = TLConverterBase.GetBaseGUID(transport.loginDeviceId);
            HasCaptcha = captcha != null;
            // Without a wallet GUID the currency stays null and no lookup happens; otherwise the
            // wallet's currency code is read from the per-server session cache.
            if (transport.currency != null)
            {
                currency = SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.currency));
            }
            // The server sends elapsed time in milliseconds, so 90000 becomes a TimeSpan of 1
            // minute 30 seconds.
            elapsedTime = TimeSpan.FromMilliseconds(transport.elapsedTime); 
            email = TLConverter.PrepareString(transport.email);
            face = TLConverter.PrepareString(transport.face);
            gainLoss = TLConverter.GetMoney(transport.gainLoss);
            banInfo = transport.banInfo != null ? new BLBanInfo(transport.banInfo) : null; 
            gameName = TLConverter.PrepareString(transport.gameName);
            gameType = TLConverter.PrepareString(transport.gameType);
            // Several addresses are joined with a newline between them, so two addresses give two
            // lines; with no addresses ipAddress stays null.
            if (!transport.ipAddresses.IsEmpty()) 
            {
                ipAddress = String.Join("\n", transport.ipAddresses);
            }
            login = TLConverter.PrepareString(transport.login);
            string nickname = TLConverter.PrepareString(transport.nickname);
            // A player counts as a jackpot winner only when the jackpot payout is strictly above
            // zero; a payout of 0 leaves the flag false.
            bool isRegisteredAsWinner = TLConverter.GetDecimal(transport.jackpotPayout) > 0;
            var thirdPartySoft = TLConverterBase.GetGUIDsList(transport.thirdPartySoft);
            // The nickname value needs banInfo and captcha, so it must be built after both are
            // converted above.
            Nickname = new NicknamePlayerAttributesValue(nickname, banInfo, captcha, thirdPartySoft, isRegisteredAsWinner, false, default, false);
            // The OS name is looked up in the DYID_OPERATING_SYSTEM_TYPE dictionary only when a
            // GUID is sent; otherwise it stays null.
            if (transport.operatingSystemType != null)
            {
                BLBaseGUID operatingSystemTypeGuid = TLConverterBase.GetBaseGUID(transport.operatingSystemType);
                operatingSystemType = Dictionaries.AllDictionaries.Instance.GetDictionary("DYID_OPERATING_SYSTEM_TYPE", server)[operatingSystemTypeGuid];
            }
            payout = TLConverter.GetMoney(transport.payout);
            playerGuid = TLConverter.GetGUID(server, transport.playerGuid);
            sessionType = TLConverter.GetTypesSelector("DYID_ONLINE_PLAYERS_SESSION_TYPE", server, transport.sessionType);
            shortId = transport.shortId;
            startTime = TLConverterBase.GetDateTime(transport.startTime);
            userAgent = transport.userAgent;
            // Unlike currency and OS, the client GUID is looked up in the DYID_SESSION_CLIENT
            // dictionary with no null check.
            BLBaseGUID clientGuid = TLConverterBase.GetBaseGUID(transport.client);
            client = Dictionaries.AllDictionaries.Instance.GetDictionary("DYID_SESSION_CLIENT", server)[clientGuid];
        }

        [CommonCategory, DisplayText("Bet"), EditMaskString(EditMaskKeys.Float)]
        public Money Bet => bet;

        [CommonCategory, DisplayText("Device ID")]
        public BLBaseGUID LoginDeviceId { get; }

        [CommonCategory, DisplayText("Client")]
        public string Client => client;

        [CommonCategory, DisplayText("Currency")]
        public string Currency => currency;

        [CommonCategory, DisplayText("Elapsed time")]
        public TimeSpan ElapsedTime => elapsedTime;

        [CommonCategory, DisplayText("Email")]
        public string Email => email;

        [CommonCategory, DisplayText("Face")]
        public string Face => face;

        [CommonCategory, DisplayText("Gain/Loss"), EditMaskString(EditMaskKeys.Float)]
        public Money GainLoss => gainLoss;

        [CommonCategory, DisplayText("Game name")]
        public string GameName => gameName;

        [CommonCategory, DisplayText("Game type")]
        public string GameType => gameType;

        [CommonCategory, DisplayText("IP address"), MemoString]
        public string IpAddress => ipAddress;

        /// <summary>
        /// Builds a new link object on every read from the player GUID and login, with the link
        /// shown.
        /// </summary>
        [CommonCategory, DisplayText("Player"), ShowLinkButton]
        public PlayerExplorerLink Login => new PlayerExplorerLink(playerGuid, login, showLink: true);

		[CommonCategory, DisplayText("Nickname")]
		public NicknamePlayerAttributesValue Nickname { get; }

		[CommonCategory, DisplayText("OS")]
        public string OperatingSystemType => operatingSystemType;

        [CommonCategory, DisplayText("Win"), EditMaskString(EditMaskKeys.Float)]
        public Money Payout => payout;

        [CommonCategory, DisplayText("Session type")]
        public TypesSelector SessionType => sessionType;

        [CommonCategory, DisplayText("Short ID"), DisplayFormatString("#########")]
        public int ShortId => shortId;

        [CommonCategory, DisplayText("Start time"), DisplayFormatString("G")]
        public DateTime StartTime => startTime;

        [CommonCategory, DisplayText("User agent")]
        public string UserAgent => userAgent;

		/// <summary>
		/// This and the members below carry no display attributes and are absent from
		/// GetOrderProperties; they serve IDataForBunUnbanAction.
		/// </summary>
		public bool HasCaptcha { get; }

		public string PlayerLogin => login;

		/// <summary>
		/// An online player row always reports an open, started session to the unban logic.
		/// </summary>
		public bool IsSessionClosed => false;

        public bool IsStarted => true;

		public BLBaseGUID PlayerId => playerGuid;

		/// <summary>
		/// The entity is this row's own Guid from the base class, not the player GUID.
		/// </summary>
		public BLBaseGUID EntityId => Guid;

		public string EnvironmentName => gameName;

		public BLBanInfo BanInfo => banInfo;

        public override string GetCaption() => "Player " + login;

        /// <summary>
        /// Names the displayed properties in order with nameof, so a rename keeps this list in
        /// step, but a new display property has to be added here by hand.
        /// </summary>
        public override string[] GetOrderProperties() => new[]
        {
            nameof(Face), nameof(ShortId), nameof(Login), nameof(Nickname), nameof(Email), nameof(SessionType),
            nameof(LoginDeviceId), nameof(Client), nameof(OperatingSystemType), nameof(Currency), nameof(GameType), nameof(GameName),
            nameof(IpAddress), nameof(StartTime), nameof(ElapsedTime), nameof(Bet), nameof(Payout), nameof(GainLoss),
            nameof(UserAgent)
        };

        protected BLOnlinePlayer()
        {
        }

        /// <summary>
        /// Explicit implementation, so the interface's Server returns the base class's server
        /// without adding another public member.
        /// </summary>
        IServer IDataForBunUnbanAction.Server => base.Server; 
	}
}
