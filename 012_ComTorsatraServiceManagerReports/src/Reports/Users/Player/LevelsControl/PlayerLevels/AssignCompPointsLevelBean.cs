/*
 * Carries data and callbacks between AssignCompPointsLevelActionLogic and its form. The logic
 * fills the player and level data and sets Save and View. The form, judged by the names, sets
 * Reason, SendNotification and the combo selection and supplies the two UpdateGUI callbacks.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    internal class AssignCompPointsLevelBean
    {
        public SimpleHandler Save { get; set; }
        public System.Action View { get; set; }
        public BoolHandler UpdateGUIAfterLoading { get; set; }
        public BoolHandler UpdateGUIAfterSaving { get; set; }
        /// <summary>
        /// Stays null until level names load successfully, and Save reads its SelectedKey.
        /// </summary>
        public ComboDictionaryItems<BLBaseGUID> CompPointsLevels { get; set; }
        public string Reason { get; set; }
        public bool SendNotification { get; set; }
        public bool EnableSendNotification { get; set; }
        public ICollection<string> Players { get; set; }
        public LevelsInfo LevelsInfo { get; set; }
        /// <summary>
        /// Copied from the loaded level names, keyed by level GUID.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID,BLPlayerLevelName> Priority { get; set; }
        public ServiceManager.Reports.Common.BLOptions Options { get; set; }
        public IReadOnlyList<BLBaseGUID> LevelsGuid { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
