/*
 * Holds the editable state of one P2P promotion setting for the settings screen: the promotion
 * type, the type-specific amounts, the approval flag, the expiration bean and the two bonus
 * settings beans. PromotionSettingsActionLogic fills it from a BLBaseP2PPromotionSetting when
 * loading and reads it back in Save. The properties are plain pass-throughs with no checks.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PromotionSettingBean
    {
        private BLBaseGUID type;
        /// <summary>
        /// Filled from the promotion only for the P2PAccumulativeDeposit type.
        /// </summary>
        private CurrencyMoney? depositSum;
        /// <summary>
        /// Filled and saved only for the P2PEarnedCp type.
        /// </summary>
        private decimal compPointsAmount;
        /// <summary>
        /// Replaced with a new CurrenciesBean each time an accumulative deposit promotion finishes
        /// loading.
        /// </summary>
        private CurrenciesBean bonusDepositLimitsBean;
        /// <summary>
        /// Replaced by the PromotionSettingsActionLogic constructor, which creates it with the
        /// expiration period types.
        /// </summary>
        private PromotionExpirationBean promotionExpirationBean;
        private bool needAdministratorsApproval;
        /// <summary>
        /// Both bonus settings beans must be set before the bean is handed to
        /// PromotionSettingsCollectionActionLogic, which writes BonusSettingsData into them.
        /// </summary>
        private BonusSettingsBean referredBonusesSettings;
        private BonusSettingsBean referrerBonusesSettings;
        private int index;
        /// <summary>
        /// Called with the load result from PromotionSettingsActionLogic.UpdateGUI when set; it may
        /// be left null.
        /// </summary>
        public BoolHandler UpdateGUIAfterLoading;

        public BLBaseGUID Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public CurrencyMoney? DepositSum
        {
            get
            {
                return depositSum;
            }

            set
            {
                depositSum = value;
            }
        }

        public decimal CompPointsAmount
        {
            get
            {
                return compPointsAmount;
            }

            set
            {
                compPointsAmount = value;
            }
        }

        public CurrenciesBean BonusDepositLimitsBean
        {
            get
            {
                return bonusDepositLimitsBean;
            }

            set
            {
                bonusDepositLimitsBean = value;
            }
        }

        public PromotionExpirationBean PromotionExpirationBean
        {
            get
            {
                return promotionExpirationBean;
            }

            set
            {
                promotionExpirationBean = value;
            }
        }

        public bool NeedAdministratorsApproval
        {
            get
            {
                return needAdministratorsApproval;
            }

            set
            {
                needAdministratorsApproval = value;
            }
        }

        public BonusSettingsBean ReferredBonusesSettings
        {
            get
            {
                return referredBonusesSettings;
            }

            set
            {
                referredBonusesSettings = value;
            }
        }

        public BonusSettingsBean ReferrerBonusesSettings
        {
            get
            {
                return referrerBonusesSettings;
            }

            set
            {
                referrerBonusesSettings = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }
    }
}
