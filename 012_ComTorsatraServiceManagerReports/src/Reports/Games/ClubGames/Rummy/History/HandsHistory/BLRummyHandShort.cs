/*
 * Holds a short, text-ready summary of a tournament table hand: start and end times as strings,
 * the hand number, and a level line built from level, ante and chip ratio. Everything is computed
 * once in the protected constructor and exposed read-only.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    class BLRummyHandShort
    {
        #region Constructors

        protected BLRummyHandShort(TTourneyTableHandHistory transport, IServer server)
        {
            // DateTime.ToString with no format uses the current culture, so the stored text
            // depends on the thread culture at construction time.
            startDate = TLConverterBase.GetDateTime(transport.startDate).ToString();
            endDate = TLConverterBase.GetDateTime(transport.endDate).ToString();
            number = transport.handNumber;
            // For example, level 3, ante 10 and ratio 100 give "Level 3: Ante 10, 100 chips for 1
            // point".
            level = String.Format(LEVEL_FORMAT, transport.level, transport.ante, transport.tournamentChipsRatio);

        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Дата и время начала раздачи
        /// </summary>
        public string StartDate
        {
            get
            {
                return startDate;
            }
        }

        /// <summary>
        /// Дата и время окончания раздачи
        /// </summary>
        public string EndDate
        {
            get
            {
                return endDate;
            }
        }

        /// <summary>
        /// Номер раздачи
        /// </summary>
        public Int64 Number
        {
            get
            {
                return number;
            }
        }

        /// <summary>
        /// Текущий уровень
        /// </summary>
        public string Level
        {
            get
            {
                return level;
            }
        }

        #endregion  //Properties

        #region Fields

        private readonly string startDate;
        private readonly string endDate;
        private readonly Int64 number;
        private readonly string level;

        private const string LEVEL_FORMAT = "Level {0}: Ante {1}, {2} chips for 1 point";

        #endregion //Fields
    }
}
