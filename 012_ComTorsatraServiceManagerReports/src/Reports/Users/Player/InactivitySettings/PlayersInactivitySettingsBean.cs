/*
 * Shared state between the action logic and the form. It holds feature and permission flags, the
 * loaded settings, and delegates in both directions. The logic assigns Save and EditTemplate and
 * invokes the UpdateGUI callbacks, each with a success flag.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    class PlayersInactivitySettingsBean
    {
        /// <summary>
        /// Not assigned here. The logic invokes these only when they are non-null, so leaving them
        /// unset silences load and save results.
        /// </summary>
        public BoolHandler UpdateGUIAfterLoading;
        public BoolHandler UpdateGUIAfterSaving;
        public SimpleHandler Save;
        public Action<BLBaseGUID> EditTemplate;

        private bool playerNotificationEnabled;
        private bool templateEnabled;
        private bool compPointsEnabled;
        /// <summary>
        /// Null until a load succeeds. Save depends on it being set.
        /// </summary>
        private BLPlayersInactivitySettingsEditable playersInactivitySettings;

        public bool PlayerNotificationEnabled
        {
            get { return playerNotificationEnabled; }
            set { playerNotificationEnabled = value; }
        }
        public bool TemplateEnabled
        {
            get { return templateEnabled; }
            set { templateEnabled = value; }
        }

        public bool CompPointsEnabled
        {
            get { return compPointsEnabled; }
            set { compPointsEnabled = value; }
        }

        public BLPlayersInactivitySettingsEditable PlayersInactivitySettings
        {
            get { return playersInactivitySettings; }
            set { playersInactivitySettings = value; }
        }
    }
}
