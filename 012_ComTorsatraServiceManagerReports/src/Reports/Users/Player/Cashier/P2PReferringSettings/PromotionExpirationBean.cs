/*
 * A property holder for one promotion's expiration editing. It bundles an enabled flag, lookup
 * tables that map GUIDs to display strings, the GUIDs of earlier promotion types, this promotion's
 * type, and the expiration settings object with its date reference type. It has no logic of its
 * own.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PromotionExpirationBean
    {
        #region Private members

        bool enabled;
        /// <summary>
        /// Maps each period-type GUID to its display string.
        /// </summary>
        IDictionary<BLBaseGUID, String> periodTypes;
        /// <summary>
        /// Maps each promotion-setting-type GUID to its display string.
        /// </summary>
        IDictionary<BLBaseGUID, String> promotionSettingTypes;
        /// <summary>
        /// GUIDs of promotion types, kept as a list that holds their order.
        /// </summary>
        IList<BLBaseGUID> previousPromotionTypes;
        BLBaseGUID promotionType;
        /// <summary>
        /// The settings object being edited. Callers read and replace it through Settings.
        /// </summary>
        BLP2PPromotionExpirationSettings settings;

        #endregion

        #region Properties

        /// <summary>
        /// True - expiration is enabled, otherwise - false
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public IDictionary<BLBaseGUID, String> PeriodTypes
        {
            get { return periodTypes; }
            set { periodTypes = value; }
        }

        public IDictionary<BLBaseGUID, String> PromotionSettingTypes
        {
            get { return promotionSettingTypes; }
            set { promotionSettingTypes = value; }
        }

        public IList<BLBaseGUID> PreviousPromotionTypes
        {
            get { return previousPromotionTypes; }
            set { previousPromotionTypes = value; }
        }

        public BLBaseGUID PromotionType
        {
            get { return promotionType; }
            set { promotionType = value; }
        }

        public BLP2PPromotionExpirationSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        public BLP2PExpirationDateReferenceType P2PExpirationDateReferenceType { get; set; }

        #endregion

    }
}
