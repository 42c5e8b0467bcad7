/*
 * Shows one bonus setting from a BonusSettingsBean as a text line with Edit and Delete links, and
 * routes link clicks to callbacks held by the bean. Init ties the two together: it hands the bean
 * this control's methods as its added and edited callbacks and subscribes to the caller's add
 * link. When the bean reports a new or edited setting, the control stores it back into the bean
 * and rebuilds the label text. Deleting clears the bean's settings, and both add and delete then
 * raise OnChangeBonus.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    internal partial class SingleBonusSettingControl : XtraUserControl
    {
        /// <summary>
        /// Set only by Init, and every handler dereferences it with the null-forgiving operator, so
        /// Init must run before any link is clicked.
        /// </summary>
        private BonusSettingsBean? bean;
        /// <summary>
        /// Raised after an added setting or a delete, but not after an edit, which reaches
        /// SetBonusSetting directly.
        /// </summary>
        public Action? OnChangeBonus;

        public SingleBonusSettingControl()
        {
            InitializeComponent();
        }

        public void Init(BonusSettingsBean bean, HyperLinkEdit addBonusHyperLinkEdit)
        {
            this.bean = bean;
            // These are plain assignments, so they replace any callbacks the bean already held.
            bean.BonusSettingAdded = AddBonusSetting;
            bean.BonusSettingEdited = SetBonusSetting;
            addBonusHyperLinkEdit.OpenLink += addBonusHyperLinkEdit_OpenLink;
            // Only the first setting is displayed; with a null or empty list the label keeps its
            // designer text.
            if (bean.BonusSettings != null && bean.BonusSettings.Any())
                SetBonusSetting(bean.BonusSettings.First());
        }

        private void AddBonusSetting(BLBaseBonusSetting bonusSetting)
        {
            SetBonusSetting(bonusSetting);
            OnChangeBonus?.Invoke();
        }

        private void addBonusHyperLinkEdit_OpenLink(object? sender, OpenLinkEventArgs e)
        {
            // Marking the event handled keeps the link control from opening its own text as a
            // link.
            e.Handled = true;
            bean!.Add?.Invoke(this);
        }

        private void editHyperLinkEdit_OpenLink(object? sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            e.Handled = true;
            if (bean!.Edit != null)
            {
                // Needs at least one setting in the bean, because First throws on an empty list.
                var bonusSetting = bean.BonusSettings!.First();
                bean.Edit(bonusSetting, this);
            }
        }

        private void deleteHyperLinkEdit_OpenLink(object? sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            bean!.ClearBonusSettings();
            OnChangeBonus?.Invoke();
        }

        private void SetBonusSetting(BLBaseBonusSetting bonusSetting)
        {
            bean!.SetBonusSetting(bonusSetting);
            bonusSettingsLabelControl.Text = new BonusSettingDescription(bonusSetting, bean.BonusSettingsData!).ToString();
        }

        private void GiveBonusControl_Load(object sender, EventArgs e)
        {
            // Lets the control shrink to a tenth of its load-time width, but not below its
            // load-time height.
            MinimumSize = new Size(Width / 10, Height);
        }
    }
}
