/*
 * Data passed into GameRoomForm, whose general control receives it through Init: combo items for
 * the games and a map from GUIDs to game names.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    class GameRoomsWizardBean
    {
        public ComboDictionaryItems<string> Games { get; set; }
        public IDictionary<BLBaseGUID, string> GameNameDictionary { get; set; } 
    }
}
