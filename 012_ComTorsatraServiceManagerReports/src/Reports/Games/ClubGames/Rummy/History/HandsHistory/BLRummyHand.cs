/*
 * Turns a transport rummy hand into a report row. The constructor converts dates, money, ids and
 * counts once into readonly fields, and looks up the game entry in the session data for the given
 * server. The properties are read-only and carry display attributes for the report grid.
 * GetCaption gives the row's link text and GetOrderProperties its column order. BLPlayerRummyHand
 * builds on this class and replaces the column order.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    [ClassVersion("1.8")]
    internal class BLRummyHand : BLReportBase
    {
        /// <summary>
        /// These fields are readonly and are filled only by the transport constructor.
        /// </summary>
        private readonly DateTime endDate;
        private readonly BLBaseGame game;
        private readonly int limit;
        private readonly int playersCount;
        private readonly Money pot;
        private readonly Money rake;
        private readonly DateTime startDate;
        private readonly string name;
        private readonly BLBaseGUID tableId;
        private readonly BLDecimalPair stakeFee;
        private readonly Money compPoints;

        /// <summary>
        /// The base constructor receives the transport and server first; the fields below then take
        /// their values from the same transport.
        /// </summary>
        protected BLRummyHand(TRummyHand transport, IServer server)
            : base(transport, server)
        {
            endDate = TLConverterBase.GetDateTime(transport.endDate);
            // Session data is fetched by server from the shared SessionDataCache instance.
            var sessionData = SessionDataCache.Instance[server];

            // The game entry is found by the transport's game name and kept whole; GameType reads
            // its Caption on each access.
            game = sessionData.GamesConfig.RummyGamesDictionary[transport.gameName];

            // HandNumber is a getter-only auto-property, so it can be set only in a constructor.
            this.HandNumber = transport.number;
            // Pot, rake and compPoints all go through TLConverter.GetMoney, the same conversion
            // the player subclass uses for bet and win.
            this.pot = TLConverter.GetMoney(transport.pot);
            this.rake = TLConverter.GetMoney(transport.rake);
            this.startDate = TLConverterBase.GetDateTime(transport.startDate);
            this.tableId = TLConverterBase.GetBaseGUID(transport.tableId);
            // Limit is taken from the transport's score limit, a points limit rather than a money
            // amount.
            this.limit = transport.scoreLimit;
            this.name = transport.name;
            // Stake is paired with the transport fee here, as in the player subclass.
            this.stakeFee = TLConverter.GetDecimalPair(
                transport.stake, transport.fee);
            
            // Комп поинты
            this.compPoints = TLConverter.GetMoney(transport.compPoints);
            this.playersCount = transport.playersCount;
        }

        /// <summary>
        /// Leaves every field at its default value, so HandNumber stays 0 and game stays null.
        /// </summary>
        protected BLRummyHand()
        {
        }

        #region Public Properties

        /// <summary>
        /// Комп поинты
        /// </summary>
        [CommonCategory, DisplayText("Comp points"),
         Feature(FeatureKeys.COMP_POINTS)]
        public Money
            CompPoints
        {
            get
            {
                return compPoints;
            }
        }

        /// <summary>
        /// Название игрового стола 
        /// </summary>
        [CommonCategory, DisplayText("Table name")]
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Начало раздачи 
        /// </summary>
        [CommonCategory, DisplayText("Start date"),
        DisplayFormatString("G")]
        public DateTime
            StartDate
        {
            get
            {
                return startDate;
            }
        }

        /// <summary>
        /// Конец раздачи . 
        /// </summary>
        [CommonCategory, DisplayText("Finish date"),
        DisplayFormatString("G")]
        public DateTime
            EndDate
        {
            get
            {
                return endDate;
            }
        }

        /// <summary>
        /// Тип игры 
        /// </summary>
        [CommonCategory, DisplayText("Game")]
        public string GameType
        {
            // Reads the caption from the game entry resolved in the constructor rather than
            // storing a string.
            get
            {
                return game.Caption;
            }
        }
         
        /// <summary>
        /// Стейк/Оплата казино
        /// </summary>
        [CommonCategory, DisplayText("Stake + Fee")]
        public BLDecimalPair
            StakeFee
        {
            get
            {
                return stakeFee;
            }
        }

        /// <summary>
        /// Размер рейка
        /// </summary>
        [CommonCategory, DisplayText("Rake")]
        public Money
            Rake
        {
            get
            {
                return rake;
            }
        }

        /// <summary>
        /// Лимит очков
        /// </summary>
        [CommonCategory, DisplayText("Limit")]
        public int
            Limit
        {
            get
            {
                return limit;
            }
        }


        /// <summary>
        /// Номер раздачи
        /// </summary>
        [CommonCategory, DisplayText("Hand number"),
        DisplayFormatString("#########")]
        public long
            HandNumber { get; }

        /// <summary>
        /// Количество игроков в раунде
        /// </summary>
        [CommonCategory, DisplayText("Number of players")]
        public int PlayersCount
        {
            get
            {
                return playersCount;
            }
        }

        /// <summary>
        /// Банк в раунде 
        /// </summary>
        [CommonCategory, DisplayText("Pot")]
        public Money
            Pot
        {
            get
            {
                return pot;
            }
        }

        /// <summary>
        /// TableId has no display attributes and is not listed in GetOrderProperties.
        /// </summary>
        public BLBaseGUID TableId
        {
            get
            {
                return tableId;
            }
        }
        #endregion

        /// <summary>
        ///  Возвращает строку, представляющую наименование конкретной ссылки в виде «Раздача #&lt;PokerHandNumber&gt;».
        /// </summary>
        /// <returns><see cref="System.String"/> в виде «Раздача #&lt;PokerHandNumber&gt;».</returns>
        public override string GetCaption()
        {
            // Builds the link caption; for example, HandNumber 5012 gives "Hand #5012".
            return string.Format("Hand #{0}", HandNumber);
        }

        /// <summary>
        /// Names the properties in display order; each string must match a property name exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                        {
                "GameType", "StakeFee", "Name", "Limit", "HandNumber", "StartDate", "EndDate", "PlayersCount",
                "Pot", "Rake", "CompPoints"
            };
        }
    }
}
