/*
 * Shared state between the award form and AwardPlayerActionLogic. The logic fills the player name
 * and medal list and assigns Save. The chosen medal and comment held here are what Save reads when
 * it builds the request.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    internal class AwardPlayerBean
    {
        private string playerName;
        private string comment;
        private IDictionary<BLBaseGUID, string> medals;
        private BLBaseGUID selectedMedalId;

        /// <summary>
        /// Plain public delegate fields. The logic checks the two result callbacks for null before
        /// invoking them, so leaving them unset is allowed.
        /// </summary>
        public SimpleHandler Save;
        public BoolHandler OnSaveCompleted;
        public BoolHandler OnMedalsLoaded;

        public string PlayerName
        {
            get => playerName;
            set => playerName = value;
        }

        public string Comment
        {
            get => comment;
            set => comment = value;
        }

        public IDictionary<BLBaseGUID, string> Medals
        {
            get => medals;
            set => medals = value;
        }

        public BLBaseGUID SelectedMedalId
        {
            get => selectedMedalId;
            set => selectedMedalId = value;
        }
    }
}
