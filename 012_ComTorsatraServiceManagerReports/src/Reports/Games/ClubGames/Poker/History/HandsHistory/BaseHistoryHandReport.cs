/*
 * Serves as the abstract base for rows of the poker hand history reports and holds the shown
 * values of one hand. It groups those values into General, Hero, Table, Hand and Hero hand
 * categories, whose order comes from the numbers in the nested category attributes. Its
 * constructors only pass the transport and server on to BLReportBase. Almost every property has a
 * protected setter, so derived classes must fill them; AllInCashout has a public setter. TableId
 * and WalletId carry no display attributes.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal abstract class BaseHistoryHandReport : Base.BLReportBase
    {
        /// <summary>
        /// Like WalletId below, this is set only by derived classes.
        /// </summary>
        public BLBaseGUID TableId { get; protected set; }

        public BLBaseGUID WalletId { get; protected set; }

        protected BaseHistoryHandReport(TBaseTransportObject transport, IServer server) : base(transport, server)
        {
        }

        protected BaseHistoryHandReport()
        {
        }

        /// <summary>
        /// Declares ServerName again to attach the General category and display text to it; it
        /// returns the base class's value unchanged.
        /// </summary>
        [GeneralCategory]
        [DisplayText("Server")]
        public string ServerName => base.ServerName;

        [GeneralCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; protected set; }

        [GeneralCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; protected set; }

        [HeroCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public GamerExplorerLink PlayerLoginLink { get; protected set; }

        [HeroCategory]
        [DisplayText("Nickname")]
        public string PlayerNickname { get; protected set; }

        [TableCategory]
        [DisplayText("Game")]
        public string GameCaption { get; protected set; }

        [TableCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte Stakes { get; protected set; }

        [TableCategory]
        [DisplayText("Table name")]
        public string TableName { get; protected set; }

        [TableCategory]
        [DisplayText("Currency")]
        public string Currency { get; protected set; }

        [TableCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes { get; protected set; }

        /// <summary>
        /// With this format a hand number of 0 shows blank and longer numbers keep all their
        /// digits, as in the bot hand row.
        /// </summary>
        [HandCategory]
        [DisplayText("#")]
        [DisplayFormatString("#########")]
        public long HandNumber { get; protected set; }

        [HandCategory]
        [DisplayText("# of players")]
        public int Players { get; protected set; }

        [HandCategory]
        [DisplayText("Pot")]
        public Money Pot { get; protected set; }

        [HandCategory]
        [DisplayText("Board")]
        public string BoardCards { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Position")]
        public TypesSelector PlayerPosition { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Stack")]
        public Money InitialStack { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Net")]
        public Money Net { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Player rake")]
        public Money PlayerRake { get; protected set; }

        [HeroHandCategory]
        [DisplayText("JP fee")]
        public Money JackpotFee { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Player bet")]
        public Money Bet { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Combination")]
        public CardsCombinationsList CombinationCards { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Pocket")]
        public string PocketCards { get; protected set; }

        /// <summary>
        /// Seats sits in the Table category, although it is declared among the hero hand
        /// properties.
        /// </summary>
        [TableCategory]
        [DisplayText("Seats")]
        public int Seats { get; protected set; }

        [HeroHandCategory]
        [DisplayText("Player win")]
        public Money Win { get; protected set; }

        /// <summary>
        /// The only property with a public setter, so code outside the class hierarchy can also
        /// change it.
        /// </summary>
        [HeroHandCategory]
        [DisplayText("Player AiC")]
        public Money AllInCashout { get; set; }

        [HeroHandCategory]
        [DisplayText("CP")]
        [Feature(Registrators.FeatureKeys.COMP_POINTS)]
        public Money CompPoints { get; protected set; }

        /// <summary>
        /// The second constructor argument orders the categories 1 to 6. This attribute is private,
        /// so only this class can use General.
        /// </summary>
        private class GeneralCategoryAttribute : OrderedCategoryAttribute
        {
            public GeneralCategoryAttribute() : base("General", 1)
            {
            }
        }

        protected class HeroCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroCategoryAttribute() : base("Hero", 2)
            {
            }
        }

        protected class TableCategoryAttribute : OrderedCategoryAttribute
        {
            public TableCategoryAttribute() : base("Table", 3)
            {
            }
        }

        /// <summary>
        /// No property in this class uses Match (order 4); it is protected so that derived classes
        /// can.
        /// </summary>
        protected class MatchCategoryAttribute : OrderedCategoryAttribute
        {
            public MatchCategoryAttribute() : base("Match", 4)
            {
            }
        }

        protected class HandCategoryAttribute : OrderedCategoryAttribute
        {
            public HandCategoryAttribute() : base("Hand", 5)
            {
            }
        }

        /// <summary>
        /// Private like General, so derived classes cannot put their own properties into Hero hand.
        /// </summary>
        private class HeroHandCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroHandCategoryAttribute() : base("Hero hand", 6)
            {
            }
        }
    }
}
