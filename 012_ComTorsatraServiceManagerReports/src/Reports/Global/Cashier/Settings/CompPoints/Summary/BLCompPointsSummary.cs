/*
 * Turns a comp points summary transport into a read-only report row whose properties a report grid
 * displays. The protected constructor converts each transport amount to Money once with
 * GetMoney(false) and stores it, and every getter returns its stored value, so nothing is
 * recomputed. Attributes on each property give its label, its category and category order, an
 * optional link button and the feature key it depends on. Empty Splitter properties mark section
 * breaks, and GetOrderProperties fixes the display sequence by property name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Summary
{
    /// <summary>
    /// Both constructors are protected, so only this class or a derived type can create an
    /// instance.
    /// </summary>
    [ClassVersion("1.16")]
    internal class BLCompPointsSummary : BLReportBase
    {
        /// <summary>
        /// These backing fields are readonly and set only in the transport constructor; the
        /// parameterless constructor leaves all of them at their default value.
        /// </summary>
        private readonly Money adjustments;
        private readonly Money casinoGames;
        private readonly Money houseBalance;
        private readonly Money pokerGames;
        private readonly Money pokerSitNGos;
        private readonly Money pokerRegularTournaments;
        private readonly Money totalConverted;
        private readonly Money remoteCasinoGames;
        private readonly Money remoteClubGames;
        private readonly Money pokerLiveTournaments;
        private readonly Money transfers;
        private readonly Money rummyGames;
        private readonly Money chinesePokerGames;
        private readonly Money windfalls;
        private readonly Money chinesePokerRegularTournaments;
        private readonly Money chinesePokerSitNGos;
        private readonly Money chinesePokerWindfall;

        /// <summary>
        /// Reads every amount from the transport in one pass. TotalRemoteTransers is the only value
        /// kept in a get-only auto property instead of a named field, and C# lets a constructor
        /// assign such a property.
        /// </summary>
        protected BLCompPointsSummary(TCompPointsSummary transport, IServer server)
            : base(transport, server)
        {
            // Every amount in this report is converted with the same false argument to GetMoney.
            adjustments = transport.adjustments.GetMoney(false);
            casinoGames = transport.casinoGames.GetMoney(false);
            houseBalance = transport.houseBalance.GetMoney(false);
            pokerGames = transport.pokerGames.GetMoney(false);
            pokerSitNGos = transport.pokerSitNGos.GetMoney(false);
            pokerRegularTournaments = transport.pokerRegularTournaments.GetMoney(false);
            totalConverted = transport.totalConverted.GetMoney(false);
            TotalRemoteTransers = transport.totalRemoteTransfers.GetMoney(false);
            remoteCasinoGames = transport.remoteCasinoGames.GetMoney(false);
            remoteClubGames = transport.remoteClubGames.GetMoney(false);
            pokerLiveTournaments = transport.pokerLiveTournaments.GetMoney(false);
            transfers = transport.transfers.GetMoney(false);
            rummyGames = transport.rummyGames.GetMoney(false);
            chinesePokerGames = transport.chinesePokerGames.GetMoney(false);
            windfalls = transport.windfalls.GetMoney(false);
            chinesePokerRegularTournaments = transport.chinesePokerRegularTournaments.GetMoney(false);
            chinesePokerSitNGos = transport.chinesePokerSitNGos.GetMoney(false);
            chinesePokerWindfall = transport.chinesePokerWindfall.GetMoney(false);
        }

        /// <summary>
        /// Leaves every amount at its default value, because the transport constructor is the only
        /// place values are read in.
        /// </summary>
        protected BLCompPointsSummary()
        {
        }

        /// <summary>
        /// Splitter properties always return an empty string. They exist for their SplitterField
        /// attribute and for their slot in GetOrderProperties. A titled splitter such as Splitter1
        /// uses the same text as the category of the rows that follow it.
        /// </summary>
        [SplitterField]
        public string Splitter0
        {
            get { return string.Empty; }
        }

        [SplitterField("House data by the end of the period")]
        public string Splitter1
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Category order 1 places the end-of-period balance section before the period activity
        /// section, which uses order 2.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1)]
        [DisplayText("House comp points balance")]
        public Money HouseBalance
        {
            get { return houseBalance; }
        }

        [SplitterField]
        public string Splitter2
        {
            get { return string.Empty; }
        }

        [SplitterField("House data for the period")]
        public string Splitter3
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Most period rows pair a ShowLinkButton with the BALANCE_LINK key and a Feature key that
        /// names the game type the amount comes from.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public Money PokerGames
        {
            get { return pokerGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker tournaments")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public Money PokerRegularTournaments
        {
            get { return pokerRegularTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker sit'n'gos")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public Money PokerSitNGos
        {
            get { return pokerSitNGos; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from casino games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CASINO_BASE)]
        public Money CasinoGames
        {
            get { return casinoGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from remote casino games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.REMOTE_CASINO_GAMES)]
        public Money RemoteCasinoGames
        {
            get { return remoteCasinoGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from remote club games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.REMOTE_CLUB_GAMES)]
        public Money RemoteClubGames
        {
            get { return remoteClubGames; }
        }

        /// <summary>
        /// Adjustments and TotalConverted carry no Feature attribute, unlike the per-game rows
        /// around them.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total comp points adjustments")]
        [ShowLinkButton("BALANCE_LINK")]
        public Money Adjustments
        {
            get { return adjustments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total converted comp points")]
        [ShowLinkButton("BALANCE_LINK")]
        public Money TotalConverted
        {
            get { return totalConverted; }
        }

        /// <summary>
        /// This row has no link button. Its name is spelled TotalRemoteTransers, and that spelling
        /// must stay identical here, in the constructor and in GetOrderProperties.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total comp points remote transfers")]
        [Feature(FeatureKeys.REMOTE_BALANCE_INTEGRATION)]
        public Money TotalRemoteTransers { get; }

        /// <summary>
        /// Splitter4 is declared at this point, but GetOrderProperties places it last, after
        /// TotalRemoteTransers.
        /// </summary>
        [SplitterField]
        public string Splitter4
        {
            get { return string.Empty; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker live tournaments")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.POKER_LIVE_TOURNAMENTS)]
        public Money PokerLiveTournaments
        {
            get { return pokerLiveTournaments; }
        }

        /// <summary>
        /// Transfers has no link button and depends on the CP_SHOP_INTEGRATION key rather than a
        /// game feature key.
        /// </summary>
        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Total comp points transfers")]
        [Feature(FeatureKeys.CP_SHOP_INTEGRATION)]
        public Money Transfers
        {
            get { return transfers; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from rummy games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.RUMMY_RING_GAMES)]
        public Money RummyGames
        {
            get { return rummyGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker games")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
        public Money ChinesePokerGames
        {
            get { return chinesePokerGames; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from poker windfall")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.WINDFALL)]
        public Money Windfalls
        {
            get { return windfalls; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker tournaments")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public Money ChinesePokerRegularTournaments
        {
            get { return chinesePokerRegularTournaments; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker sit'n'gos")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public Money ChinesePokerSitNGos
        {
            get { return chinesePokerSitNGos; }
        }

        [OrderedCategory("House data for the period", 2)]
        [DisplayText("Players comp points from chinese poker windfall")]
        [ShowLinkButton("BALANCE_LINK")]
        [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
        public Money ChinesePokerWindfall
        {
            get { return chinesePokerWindfall; }
        }

        public override string GetCaption()
        {
            return "Comp Points Summary";
        }

        /// <summary>
        /// Names properties as strings, so a property renamed without updating this array loses its
        /// place. The sequence differs from declaration order: Windfalls follows PokerSitNGos, and
        /// the casino rows come after all poker, rummy and chinese poker rows.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Splitter0", "Splitter1", "HouseBalance",
                "Splitter2", "Splitter3",
                "PokerGames", "PokerSitNGos", "Windfalls", "PokerRegularTournaments", "PokerLiveTournaments", "RummyGames", "ChinesePokerGames", "ChinesePokerSitNGos", "ChinesePokerWindfall", "ChinesePokerRegularTournaments", "CasinoGames", "RemoteClubGames", "RemoteCasinoGames", "Adjustments", "Transfers", "TotalConverted", "TotalRemoteTransers",
                "Splitter4"
            };
        }
    }
}
