/*
 * Report row for one remote game, filled once from a TRemoteGamesListItem and read-only
 * afterwards. The constructor converts the transport's money totals and identifiers, and maps the
 * numeric game type through the server's cached RemoteGameTypeIds. For every game except external
 * ones, it also looks up the wallet and currency in the session's games configuration. The
 * attributes on each property and GetOrderProperties set the grid's captions, masks, features and
 * column order. The actions in this folder read Guid, Server, Enabled and RemoteGameType from
 * these rows.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    [ClassVersion("1.6")]
    internal class RemoteGamesReport : Base.BLReportBase
    {
        protected RemoteGamesReport(TRemoteGamesListItem transport, IServer server)
            : base(transport, server)
        {
            // A deleted row keeps only what the base constructor set; every property below stays
            // at its default, for example null Money and Enabled false.
            if (StatusState == ObjectStatus.Deleted)
            {
                return;
            }

            // Totals are read with TLConverter.GetMoney, the reverse of the PrepareMoney calls
            // used when a row is sent back.
            BetSum = TLConverter.GetMoney(transport.betSum);
            BuyInSum = TLConverter.GetMoney(transport.buyInSum);
            WinSum = TLConverter.GetMoney(transport.winSum);
            HouseRevenueSum = TLConverter.GetMoney(transport.houseRevenueSum);
            Name = transport.name;
            PayoutSum = TLConverter.GetMoney(transport.payoutSum);
            RemoteSystemGuid = TLConverterBase.GetBaseGUID(transport.remoteSystemGuid);
            RemoteSystemName = transport.remoteSystemName;
            SessionsCount = transport.sessionsCount;

            // The type ids come from this server's entry in the session cache and feed the
            // converter that turns transport.remoteGameType into the enum.
            ServerConstants.RemoteGameTypeIds remoteTypeIds =
                SessionDataCache.Instance[server].Constants.RemoteGameTypeIds;
            RemoteGameType = new RemoteGameTypeEnumConverter(remoteTypeIds).CreateEnum(transport.remoteGameType);

            // External games skip this lookup, so their Wallet and CurrencyCode stay null.
            if (RemoteGameType != RemoteGameType.External)
            {
                // Guid is wrapped again as a BLBaseGUID to key the configured remote games, so a
                // non-external game has to be present in that configuration.
                BLRemoteGame game = SessionData.GamesConfig.RemoteGamesDictionary[new BLBaseGUID(Guid)];
                Wallet = game.Wallet;
                CurrencyCode = SessionData.GetWalletCurrencyCode(Wallet);
            }

            // EnableDisableRemoteGameAction reads this value and sends its negation.
            Enabled = transport.enabled;
            // Image stays null when the transport carries none.
            if (transport.image != null)
            {
                Image = new ImageContent(transport.image);
            }

            Face = transport.face;
            // Maps the enum to the text shown in the Type column; Club games are labelled Poker,
            // and any other value gives null.
            RemoteGameTypeName = RemoteGameType switch
            {
                RemoteGameType.Bingo => "Bingo",
                RemoteGameType.Casino => "Casino",
                RemoteGameType.Club => "Poker",
                RemoteGameType.External => "External",
                _ => null
            };
        }

        /// <summary>
        /// Leaves every property at its default.
        /// </summary>
        protected RemoteGamesReport()
        {
        }

        /// <summary>
        /// Gets the buy in sum.
        /// </summary>
        [CommonCategory]
        [DisplayText("Buy-in")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money BuyInSum { get; }

        /// <summary>
        /// Gets the house revenue sum.
        /// </summary>
        [CommonCategory]
        [DisplayText("House revenue")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        public Money HouseRevenueSum { get; }

        /// <summary>
        /// Gets the name of the game.
        /// </summary>
        [CommonCategory]
        [DisplayText("Game")]
        public string Name { get; }

        /// <summary>
        /// Gets the payout sum.
        /// </summary>
        [CommonCategory]
        [DisplayText("Payout")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money PayoutSum { get; }

        /// <summary>
        /// Gets the name of the remote system that this game belongs to.
        /// </summary>
        [CommonCategory]
        [DisplayText("Remote system")]
        public string RemoteSystemName { get; }

        /// <summary>
        /// Gets the sessions count.
        /// </summary>
        [CommonCategory]
        [DisplayText("Sessions")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("REMOTE_GAME_SESSIONS_LINK")]
        public int SessionsCount { get; }

        /// <summary>
        /// Gets the bet sum.
        /// </summary>
        [CommonCategory]
        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        public Money BetSum { get; }

        /// <summary>
        /// Gets the win sum.
        /// </summary>
        [CommonCategory]
        [DisplayText("Wins")]
        [EditMaskString(EditMaskKeys.MoneyMask)]
        public Money WinSum { get; }

        /// <summary>
        /// Gets the display currency code.
        /// </summary>
        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode { get; }

        /// <summary>
        /// Gets if enabled.
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        public bool Enabled { get; }

        /// <summary>
        /// Gets image of the game.
        /// </summary>
        [CommonCategory]
        [DisplayText("Image")]
        public ImageContent Image { get; }

        /// <summary>
        /// Gets the remote type name.
        /// </summary>
        [CommonCategory]
        [DisplayText("Type")]
        public string RemoteGameTypeName { get; }

        /// <summary>
        /// Type of game.
        /// </summary>
        public RemoteGameType RemoteGameType { get; }

        /// <summary>
        /// How the game should be displayed in client.
        /// A comma separated string with combination of name, price and image.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        public BLBaseGUID RemoteSystemGuid { get; }

        public BLBaseGUID Wallet { get; }

        public override string GetCaption()
        {
            return "Remote Games";
        }

        /// <summary>
        /// Column order; each entry must match a property name exactly, because the compiler does
        /// not check these strings.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "RemoteSystemName",
                "Image",
                "Name",
                "RemoteGameTypeName",
                "Face",
                "CurrencyCode",
                "Enabled",
                "SessionsCount",
                "BuyInSum",
                "BetSum",
                "WinSum",
                "PayoutSum",
                "HouseRevenueSum"
            };
        }
    }
}
