/*
 * Shared state between the settings logic and its form. The logic fills the data and wires the
 * Save and Reset delegates. The form subscribes to the update callbacks, and it writes back the
 * user's choices before it calls Save.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PlayerReferringSettingsBean
    {
        private IList<PromotionSettingBean> promotionSettings;
        private bool deletePersonalSettingsForAllUsers;
        private bool payBonus;
        private string playerLogin;
        private string playerFullname;

        /// <summary>
        /// Set by the logic class. The form's Reset and Apply buttons invoke them.
        /// </summary>
        public SimpleHandler Reset;
        public SimpleHandler Save;

        /// <summary>
        /// Invoked by the form when it closes with the UserClosing reason.
        /// </summary>
        public Action OnCancel { get; set; }

        /// <summary>
        /// One bean per promotion in template order. The form assigns each one an Index when it
        /// builds the controls.
        /// </summary>
        public IList<PromotionSettingBean> PromotionSettings
        {
            get { return promotionSettings; }
            set { promotionSettings = value; }
        }

        public bool PayBonus
        {
            get { return payBonus; }
            set { payBonus = value; }
        }

        /// <summary>
        /// Read only by the common-settings save, which sends it with the settings.
        /// </summary>
        public bool DeletePersonalSettingsForAllUsers
        {
            get { return deletePersonalSettingsForAllUsers; }
            set { deletePersonalSettingsForAllUsers = value; }
        }

        /// <summary>
        /// A null value means common mode. The form uses this to pick its title and which buttons
        /// to show.
        /// </summary>
        public string PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        public string PlayerFullname
        {
            get { return playerFullname; }
            set { playerFullname = value; }
        }

        /// <summary>
        /// The form subscribes to both callbacks. They may be invoked from a non-UI thread.
        /// </summary>
        public BoolHandler UpdateGUIAfterLoading;
        public BoolHandler UpdateGUIAfterSaving;

        public BLPromoTypes PromoTypes { get; set; }
    }
}
