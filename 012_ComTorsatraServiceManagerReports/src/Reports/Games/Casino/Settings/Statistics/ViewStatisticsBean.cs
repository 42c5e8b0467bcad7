/*
 * Carries the data that a statistics view needs between the code that creates it and the view,
 * with no logic of its own. Each property only stores and returns a value. Nothing is validated or
 * defaulted, so strings stay null and flags stay false until a caller sets them. The two
 * delegate-typed members are public fields rather than events, so any holder of the bean can
 * assign, replace or invoke them.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    class ViewStatisticsBean
    {
        private BLStatisticsRecords statistics;
        private SlotStatisticsType statisticsType;
        private Boolean showRoomFeature;

        private string playerNickname;
        private string gameCaption;
        private bool isBot;


        /// <summary>
        /// This is a public delegate field, not an event, so it is null until some holder assigns
        /// it and must be checked before it is invoked.
        /// </summary>
        public Action<bool> ChangeMode;

        /// <summary>
        /// Face is the only auto-implemented property here, with no explicit backing field, and it
        /// is null until set.
        /// </summary>
        public string Face { get; set; }

        public BLStatisticsRecords Statistics
        {
            get { return statistics; }
            set { statistics = value; }
        }
        public SlotStatisticsType StatisticsType
        {
            get { return statisticsType; }
            set { statisticsType = value; }
        }
        public Boolean ShowRoomFeature
        {
            get { return showRoomFeature; }
            set { showRoomFeature = value; }
        }
        public Boolean IsBot
        {
            get { return isBot; }
            set { isBot = value; }
        }
        public string PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }
        public string GameCaption
        {
            get { return gameCaption; }
            set { gameCaption = value; }
        }

        /// <summary>
        /// This is a plain public field like ChangeMode, so any holder of the bean can overwrite
        /// it.
        /// </summary>
        public BoolHandler OnLoad;
    }
}
