/*
 * Holds the bonus settings being edited as a private list, along with delegate slots that other
 * code assigns to wire up adding, editing, viewing, saving and change notifications. None of the
 * delegates are invoked here, so callers set them and call them. The list is exposed read-only;
 * the setters either refill the current list in place or swap in a different list object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    class BonusSettingsBean
    {
        public BonusSettingsBean()
        {
            // Starting with an empty list lets ClearBonusSettings and the Set methods run before
            // any list has been supplied.
            bonusSettings = new List<BLBaseBonusSetting>();
        }

        #region Actions

        #region IBonusSettingController
        public Action<IBonusSettingContainer> AddBonus { get; set; }
        public Action<IBonusSettingContainer> EditBonus { get; set; }
        public Action<BLBaseBonusSetting, Control> View { get; set; }
        #endregion

        public Action<BLBaseBonusSetting, Control> Edit;
        public Action<int> BonusSettingsCountChanged;
        public Func<Boolean> Save { get; set; }

        #endregion

        #region BonusSettingsProvider

        public Action<Control> Add;
        public Action Clear;
        public Action<IReadOnlyList<BLBaseGUID>> ShowAvailableSettings;

        #endregion

        #region IBonusSettingsAdded

        public Action<BLBaseBonusSetting> BonusSettingAdded;

        #endregion

        #region BonusSettingEdit

        public Action<BLBaseBonusSetting> BonusSettingEdited;

        #endregion

        #region IBonusSettingsContainer

        public Action<Boolean> OnLoad;
        #endregion

        #region BonusSettingChangedListener

        public Action BonusSettingsChanged;

        #endregion
        #region WPFBonusInfo
        /// <summary>
        /// Returns the live list rather than a copy, so a reader holding it sees later in-place
        /// changes but not a later swap to a new list.
        /// </summary>
        public IReadOnlyList<BLBaseBonusSetting> BonusSettings
        {
            get
            {
                return bonusSettings;
            }
        }

        private List<BLBaseBonusSetting> bonusSettings;
        /// <summary>
        /// We were forced to introduce this hack as the promotions criteria dialog is reusable.
        /// While initialy, there was a need to save actual bonus setting selected in the DXGridlookupedit, we were
        /// forced to extract that bonus setting list and started using that instead.
        /// </summary>
        public void ReplaceBonusSettingsHack(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            // The cast only succeeds when the argument really is a List, and no copy is made, so
            // the bean and the caller share one list from then on.
            this.bonusSettings = (List<BLBaseBonusSetting>)bonusSettings;
        }
        public void ClearBonusSettings()
        {
            bonusSettings.Clear();
        }

        /// <summary>
        /// Clearing first leaves exactly one element, the given setting.
        /// </summary>
        public void SetBonusSetting(BLBaseBonusSetting bonusSetting)
        {
            ClearBonusSettings();
            bonusSettings.Add(bonusSetting);
        }

        public void SetBonusSettings(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            ClearBonusSettings();
            // Refills the existing list object in place, so earlier holders of BonusSettings see
            // the new contents.
            this.bonusSettings.AddRange(bonusSettings);
        }

        /// <summary>
        /// A null argument yields an empty list. Otherwise the elements are copied into a new list,
        /// so holders of the old BonusSettings list keep the old contents.
        /// </summary>
        public void CreateBonusSettings(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            if (bonusSettings == null)
            {
                this.bonusSettings = new List<BLBaseBonusSetting>();
            }
            else
            {
                this.bonusSettings = new List<BLBaseBonusSetting>(bonusSettings);
            }
        }

        public IReadOnlyList<BLBaseBonusSetting> InitialBonusSettings { get; set; }

        public IReadOnlyList<BLBaseBonusSetting> DefaultBonusSettings { get; set; }
        public BonusSettingsData BonusSettingsData { get; set; }
        public CurrencyCode CurrencyCode { get; set; }
        public Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLBonusSettingTypes BonusSettingTypes { get; set; }
        public bool IsBonusChanged { get; set; }
        public bool IsBonusSpecific { get; set; }

        #endregion
    }
}
