/*
 * Wraps another bonus control and adds lock-and-release settings: a lock check box, a CP or Rake
 * choice, the matching release-condition control and an expiry editor. The constructor rebuilds
 * both layout panels so the wrapped control comes first, followed by the game-bonus settings, the
 * lock row and the flow panel of expiry and release controls. Init must run before
 * SetBonusSettings, Save or SetReadonly, because they read the beans it stores. Init hides parts
 * for disabled features and then loads values. Save writes the wrapped control first, then the
 * game-bonus and lock values.
 */
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal partial class PromoBonusLockSettingsControl : BasePromoBonusControl
    {
        /// <summary>
        /// The wrapped control; validation, Init, SetBonusSettings and Save are all forwarded to
        /// it.
        /// </summary>
        private readonly BasePromoBonusControl promoBonusControl;
        private BLPromoBonusLockSettings promoBonusLockSettings;
        private PromoRewardsBean promoRewardsBean;
        private BaseBonusSettingBean bean;
        /// <summary>
        /// rakeControl is optional and is guarded with a null check or ?. wherever it is used.
        /// </summary>
        private readonly LockControl compPointsControl, rakeControl;

        /// <summary>
        /// Builds only the designer layout; the game-bonus settings stay hidden until PocketChanged
        /// reports the GB pocket.
        /// </summary>
        private PromoBonusLockSettingsControl()
        {
            InitializeComponent();
            gameBonusSettingsControl.Visible = false;
            expireDateTimeControl.SetUnreleasedBonusText("Locked bonus will expire");
            InitEdit(expireDateTimeControl.ExpirationPeriodTextEdit);
            InitEdit(expireDateTimeControl.ExpirationTimeEdit);
        }

        protected PromoBonusLockSettingsControl(BasePromoBonusControl promoBonusControl, LockControl compPointsControl, LockControl rakeControl, GameBonusReleaseCompPointsControl gameBonusCompPointsControl = null, GameBonusReleaseRakeControl gameBonusRakeControl = null) : this()
        {
            this.promoBonusControl = promoBonusControl;
            this.compPointsControl = compPointsControl;
            this.rakeControl = rakeControl;

            SetCompPointsControlPadding();
            // Clearing drops the designer's placement; because the panel flows bottom-up, the
            // expiry editor ends at the bottom with the comp points control above it and the rake
            // control on top.
            lockBonusFlowLayoutPanel.Controls.Clear();
            lockBonusFlowLayoutPanel.Controls.Add(expireDateTimeControl);
            lockBonusFlowLayoutPanel.Controls.Add(compPointsControl);
            if (rakeControl != null)
            {
                lockBonusFlowLayoutPanel.Controls.Add(rakeControl);
            }

            // Both game-bonus release controls must be supplied; if only one is given, neither is
            // passed on.
            if (gameBonusCompPointsControl != null && gameBonusRakeControl != null)
            {
                gameBonusSettingsControl.SetGameBonusReleaseControls(gameBonusCompPointsControl, gameBonusRakeControl);
            }

            // After clearing, the single-column table fills rows in add order, so the wrapped
            // control takes row 0, game bonus row 1, the lock row 2 and the flow panel row 3.
            tableLayoutPanel.Controls.Clear();
            promoBonusControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel.Controls.Add(promoBonusControl);
            tableLayoutPanel.Controls.Add(gameBonusSettingsControl);
            tableLayoutPanel.Controls.Add(lockBonusPanelControl);
            tableLayoutPanel.Controls.Add(lockBonusFlowLayoutPanel);
        }

        /// <summary>
        /// Only these three types get a 17-pixel left margin; any other type, or null, keeps its
        /// current margin.
        /// </summary>
        private void SetCompPointsControlPadding()
        {
            switch (compPointsControl)
            {
                case SingleCompPointsControl _:
                case PartOfLbp.PartOfLbpCompPointsControl _:
                case FlatAmount.FlatAmounCompPointsControl _:
                    compPointsControl.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
                    break;
            }
        }

        public override bool ValidateControls()
        {
            return promoBonusControl.ValidateControls();
        }

        private bool LockBonus
        {
            get => lockBonusCheckEdit.Checked;
            set => lockBonusCheckEdit.Checked = value;
        }

        private bool ReleaseByCompPoints
        {
            get => cpButton.Checked;
            set => cpButton.Checked = value;
        }

        private bool ReleaseByRake
        {
            get => rakeButton.Checked;
            set => rakeButton.Checked = value;
        }

        /// <summary>
        /// Only the CP and Rake choice buttons are disabled here; the lock check box and expiry
        /// editors are left as they are.
        /// </summary>
        public void SetReadonly()
        {
            if (promoRewardsBean.GameBonusFeatureEnabled)
            {
                gameBonusSettingsControl.SetReadonly();
            }
            cpButton.Enabled = rakeButton.Enabled = false;
        }

        public override void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
        {
            base.SetValidationProvider(validationProvider);
            promoBonusControl.SetValidationProvider(validationProvider);
            gameBonusSettingsControl.SetValidationProvider(validationProvider);
            compPointsControl.SetValidationProvider(validationProvider);
            rakeControl?.SetValidationProvider(validationProvider);
            expireDateTimeControl.SetValidationProvider(validationProvider);
        }

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            this.promoRewardsBean = promoRewardsBean;
            this.bean = bean;
            bean.PocketChanged += PocketChanged;

            if (promoRewardsBean.LockedBonusesFeatureEnabled)
            {
                // With comp points off, rake is the only release: the caption says so, both choice
                // buttons are hidden and compPointsControl is not initialised.
                if (!promoRewardsBean.CompPointsFeatureEnabled)
                {
                    lockBonusCheckEdit.Text = "Lock bonus and release by rake";
                    cpButton.Visible = false;
                    rakeButton.Visible = false;
                }
                else
                {
                    compPointsControl.Init(promoRewardsBean, bean);
                }
                rakeControl?.Init(promoRewardsBean, bean);
            }
            else
            {
                lockBonusPanelControl.Visible = false;
                lockBonusFlowLayoutPanel.Visible = false;
            }
            promoBonusControl.Init(promoRewardsBean, bean);
            if (promoRewardsBean.GameBonusFeatureEnabled)
            {
                gameBonusSettingsControl.Init(promoRewardsBean, bean);
            }
            SetBonusSettings();
        }

        /// <summary>
        /// Reads the lock settings that Save later writes back. Example: Locked false gives CP
        /// checked whatever the wallet. Locked true with RpWallet equal to the comp points wallet
        /// gives CP and loads its control. Locked true with another wallet, or comp points off,
        /// gives Rake.
        /// </summary>
        public override void SetBonusSettings()
        {
            promoBonusLockSettings = bean.BonusSetting.LockSettings;
            if (promoRewardsBean.LockedBonusesFeatureEnabled)
            {
                LockBonus = promoBonusLockSettings.Locked;
                if (promoRewardsBean.CompPointsFeatureEnabled && (!LockBonus || promoRewardsBean.CompPointsWalletId.Equals(promoBonusLockSettings.RpWallet)))
                {
                    // Setting a button fires releaseByButton_CheckedChanged, which shows the
                    // matching release control; the buttons share group 0, so checking one
                    // unchecks the other.
                    ReleaseByCompPoints = true;
                    if (LockBonus)
                    {
                        compPointsControl.SetBonusSettings();
                    }
                }
                else
                {
                    ReleaseByRake = true;
                    if (LockBonus)
                    {
                        rakeControl?.SetBonusSettings();
                    }
                }
                expireDateTimeControl.Init(promoBonusLockSettings.Expiration, bean.ExpirationPeriodUnits);
            }
            promoBonusControl.SetBonusSettings();
        }

        /// <summary>
        /// Only the selected release control is saved, and the other keeps its values. Locked and
        /// the expiry are written even when the lock box is unchecked.
        /// </summary>
        public override void Save()
        {
            promoBonusControl.Save();
            if (promoRewardsBean.GameBonusFeatureEnabled)
            {
                gameBonusSettingsControl.Save();
            }
            if (promoRewardsBean.LockedBonusesFeatureEnabled)
            {
                if (ReleaseByCompPoints)
                {
                    compPointsControl.Save();
                }
                else
                {
                    rakeControl?.Save();
                }
                promoBonusLockSettings.Locked = LockBonus;
                expireDateTimeControl.UpdateSettings(promoBonusLockSettings.Expiration);
            }
        }

        /// <summary>
        /// The game-bonus settings show only while the selected pocket equals the GB pocket type.
        /// </summary>
        private void PocketChanged(BLBaseGUID pocketId)
        {
            gameBonusSettingsControl.Visible = pocketId.Equals(promoRewardsBean.PromoWalletPocketTypes.GB);
        }

        /// <summary>
        /// Unchecking disables the choice buttons and the whole flow panel but keeps the chosen
        /// release mode, so Save still saves that control.
        /// </summary>
        private void lockBonusCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            bool locked = LockBonus;
            cpButton.Enabled = locked;
            rakeButton.Enabled = locked;
            lockBonusFlowLayoutPanel.Enabled = locked;
        }

        /// <summary>
        /// Shared by both buttons: each release control's visibility follows its button's checked
        /// state.
        /// </summary>
        private void releaseByButton_CheckedChanged(object sender, EventArgs e)
        {
            compPointsControl.Visible = ReleaseByCompPoints;
            if (rakeControl != null)
            {
                rakeControl.Visible = ReleaseByRake;
            }
        }
    }
}
