/*
 * Edits one player group trigger action through a shared bean. On load the form fills its combos
 * and conditions editor from the bean's data, and in Edit mode copies the stored action into the
 * controls. Choosing an action type hides every action-specific layout item and shows only the one
 * that type needs. Save validates the visible input and reads the conditions. It then writes the
 * control values into the bean's action object for the chosen type and passes that object with the
 * trigger type to SaveAction before closing.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    internal partial class PlayerGroupActionForm : BaseForm
    {
        /// <summary>
        /// Set only by the public constructor; Load, Init, the type handler and save all read and
        /// write through it.
        /// </summary>
        private readonly PlayerGroupActionBean bean;

        /// <summary>
        /// Called on a successful save with the selected trigger type and the filled action object;
        /// when unset, save still closes the form.
        /// </summary>
        public Action<PlayerGroupActionTriggerType, BLPlayerGroupTriggerAction> SaveAction;

        private const string ADD_ACTION = "Add Action";
        private const string EDIT_ACTION = "Edit Action";

        private const string ADD = "Add";
        private const string SAVE = "Save";

        private const string BONUS_WAS_NOT_ADDED = "Bonus was not added";

        /// <summary>
        /// Every action-specific item is hidden first, so nothing shows until an action type is
        /// selected. The designer sets ValidateHiddenControls to false, so the required rule on the
        /// group combo only applies while that combo is shown.
        /// </summary>
        private PlayerGroupActionForm()
        {
            InitializeComponent();

            HideActionControls();
            validationProvider.SetValidationRule(playerGroupComboBoxEdit, new RequiredValidationRule());
            
            DevExpressControlHelper.SetTextEditMask(cpTextEdit, LocalValidityMasks.Integer9);
            // The getter unboxes EditValue as int, so the editor is given an int before any read.
            CpAmount = 0;
        }

        /// <summary>
        /// Chains to the private constructor, so the controls exist before the bean is stored.
        /// </summary>
        public PlayerGroupActionForm(PlayerGroupActionBean bean) : this()
        {
            this.bean = bean;
        }

        private PlayerGroupActionTriggerType SelectedActionTriggerType => ComboHelper.GetSelectedKey<PlayerGroupActionTriggerType>(actionTriggerTypesComboBoxEdit);
        private PlayerGroupActionType SelectedActionType
        {
            get => ComboHelper.GetSelectedKey<PlayerGroupActionType>(actionTypeComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, actionTypeComboBoxEdit);
        }
        private BLBaseGUID PlayerStatus
        {
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(playerStatusComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, playerStatusComboBoxEdit);
        }
        private BLBaseGUID PlayerGroupId
        {
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(playerGroupComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, playerGroupComboBoxEdit);
        }

        public int CpAmount
        {
            get => (int)cpTextEdit.EditValue;
            set => cpTextEdit.EditValue = value;
        }

        /// <summary>
        /// Resets the layout to no action controls; called from the constructor and before each
        /// action type change, so at most one action's controls are visible. The bonus item is
        /// hidden through the helper rather than moved to customization.
        /// </summary>
        private void HideActionControls()
        {
            templatesLayoutControlItem.HideToCustomization();
            playerGroupLayoutControlItem.HideToCustomization();
            playerStatusLayoutControlItem.HideToCustomization();
            addBonusLayoutControlItem.HideToCustomization();
            DevExpressControlHelper.ShowLayoutItem(bonusLayoutControlItem, false);
            warningLayoutControlItem.HideToCustomization();
            resetCpCountersLayoutControlItem.HideToCustomization();
        }

        /// <summary>
        /// The combos and conditions editor are filled before the operation switch, because Init in
        /// Edit mode selects keys in those combos and sets stored conditions.
        /// </summary>
        private void AddPlayerGroupActionForm_Load(object sender, EventArgs e)
        {
            PlayerGroupData playerGroupData = bean.PlayerGroupData;

            ComboHelper.AddComboDictionaryItems(playerGroupData.PlayerStatuses, playerStatusComboBoxEdit);
            // Preselects the first status, so ChangePlayerStatus has a value even if the user
            // never opens this combo.
            playerStatusComboBoxEdit.SelectedIndex = 0;

            ComboHelper.AddComboDictionaryItems(playerGroupData.ActionTriggerTypes, bean.ActionTriggerType, actionTriggerTypesComboBoxEdit);
            ComboHelper.AddComboDictionaryItems(playerGroupData.ActionTypes, actionTypeComboBoxEdit);

            conditionsControl.Init(playerGroupData.ConditionsData, playerGroupData.PlayerGroupRuleEditorConfigForExclusions);

            switch (bean.OperationType)
            {
                case OperationType.Create:
                    Text = ADD_ACTION;
                    saveSimpleButton.Text = ADD;

                    ComboHelper.AddComboDictionaryItems(bean.PlayerGroupNames, playerGroupComboBoxEdit);
                    break;
                case OperationType.Edit:
                    Text = EDIT_ACTION;
                    saveSimpleButton.Text = SAVE;

                    actionTriggerTypesComboBoxEdit.Enabled = false;
                    // Groups are added without a selection so that Init either selects the stored
                    // group or leaves the combo empty for a deleted one.
                    ComboHelper.AddComboDictionaryItemsWithoutSelection(bean.PlayerGroupNames, playerGroupComboBoxEdit);

                    // Init runs before the template and bonus controls are bound below, so the
                    // selected template key and bonus setting it writes into the bean are already
                    // there when they bind.
                    Init();
                    break;
                default:
                    throw new TorsatraException($"Unsupported operation type: {bean.OperationType}");
            }

            // Templates are bound only when notifications are enabled for the group data.
            if (playerGroupData.PlayerNotificationEnabled)
            {
                emailTemplatesControl.SetDataContext(bean.MessageTemplatesViewModel, "(none)");
            }

            singleBonusSettingControl.Init(bean.BonusSettingsBean, addBonusHyperLinkEdit);
            // Lets adding or removing a bonus switch between the Add bonus link and the settings
            // control.
            singleBonusSettingControl.OnChangeBonus = ShowBonusControls;
        }

        /// <summary>
        /// Copies the stored action into the controls. Each cast relies on the action object
        /// matching its ActionType, and an unlisted type throws.
        /// </summary>
        private void Init()
        {
            BLPlayerGroupTriggerAction actionTrigger = bean.PlayerGroupTriggerAction;
            
            conditionsControl.SetConditions(actionTrigger.ActionCondition);

            switch (actionTrigger.ActionType)
            {
                case PlayerGroupActionType.SendNotification:
                    BLNotificationPlayerGroupTriggerAction notificationAction = (BLNotificationPlayerGroupTriggerAction) actionTrigger;

                    bean.MessageTemplatesViewModel.SelectedKey = notificationAction.EmailTemplateGuid;
                    break;
                case PlayerGroupActionType.ChangePlayerStatus:
                    BLSetStatusPlayerGroupTriggerAction setStatusTriggerAction = (BLSetStatusPlayerGroupTriggerAction) actionTrigger;

                    PlayerStatus = setStatusTriggerAction.PlayerStatus;
                    break;
                case PlayerGroupActionType.GiveBonus:
                    BLGiveBonusPlayerGroupTriggerAction giveBonusTriggerAction = (BLGiveBonusPlayerGroupTriggerAction) actionTrigger;

                    bean.BonusSettingsBean.SetBonusSetting(giveBonusTriggerAction.BonusesSetting);
                    break;
                case PlayerGroupActionType.IncludeToGroup:
                case PlayerGroupActionType.ExcludeFromGroup:
                    BLPlayerGroupName selectedPlayerGroupName = ((BLPlayerGroupPlayerGroupTriggerAction) actionTrigger).Group;

                    // A deleted group is not selected. Its name is shown as gray struck-through
                    // NullText, drawn as HTML because the designer enables it, and a tooltip
                    // explains it. The empty combo then fails the required rule until another
                    // group is picked.
                    if (selectedPlayerGroupName.Status == PlayerGroupStatus.Deleted)
                    {
                        playerGroupComboBoxEdit.Properties.NullText = $"<color=gray>{$"<s>{selectedPlayerGroupName.Name}</s>"}</color>";
                        playerGroupComboBoxEdit.ToolTip = @"Selected group was deleted. Action will be skipped.";
                    }
                    else
                    {
                        PlayerGroupId = selectedPlayerGroupName.Guid;
                    }

                    break;
                case PlayerGroupActionType.ResetCpCounters:
                    BLResetCpCountersPlayerGroupTriggerAction resetCpCountersPlayerGroupTriggerAction = (BLResetCpCountersPlayerGroupTriggerAction) actionTrigger;
                    CpAmount = resetCpCountersPlayerGroupTriggerAction.Amount;
                    break;
                default:
                    throw new TorsatraException($"Unsupported player group action type: {actionTrigger.ActionType}");
            }

            // Set last; changing the selection raises the type handler, which shows the controls
            // for the stored type.
            SelectedActionType = actionTrigger.ActionType;
        }

        /// <summary>
        /// A null or empty bonus list shows the Add bonus link and hides the settings; one or more
        /// bonuses show the settings instead.
        /// </summary>
        private void ShowBonusControls()
        {
            if (bean.BonusSettingsBean.BonusSettings != null && bean.BonusSettingsBean.BonusSettings.Any())
            {
                addBonusLayoutControlItem.HideToCustomization();
                DevExpressControlHelper.ShowLayoutItem(bonusLayoutControlItem, true);
            }
            else
            {
                addBonusLayoutControlItem.RestoreFromCustomization(controlsLayoutControlGroup);
                DevExpressControlHelper.ShowLayoutItem(bonusLayoutControlItem, false);
            }
        }

        private void actionTypeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            HideActionControls();

            // Re-enabled on every change, so a disable from an earlier group action does not carry
            // over.
            saveSimpleButton.Enabled = true;
            switch (SelectedActionType)
            {
                case PlayerGroupActionType.SendNotification:
                    templatesLayoutControlItem.RestoreFromCustomization(controlsLayoutControlGroup);
                    break;
                case PlayerGroupActionType.ChangePlayerStatus:
                    playerStatusLayoutControlItem.RestoreFromCustomization(controlsLayoutControlGroup);
                    break;
                case PlayerGroupActionType.GiveBonus:
                    ShowBonusControls();
                    break;
                case PlayerGroupActionType.IncludeToGroup:
                case PlayerGroupActionType.ExcludeFromGroup:
                    // With zero group names, for example a Count of 0, the warning is shown and
                    // save stays disabled. Otherwise the group combo is shown and save is enabled.
                    bool isGroupsPresent = bean.PlayerGroupNames.Count > 0;
                    if (isGroupsPresent)
                    {
                        playerGroupLayoutControlItem.RestoreFromCustomization(controlsLayoutControlGroup);
                    }
                    else
                    {
                        warningLayoutControlItem.RestoreFromCustomization(controlsLayoutControlGroup);
                        saveSimpleButton.Enabled = false;
                    }
                    saveSimpleButton.Enabled = isGroupsPresent;
                    break;
                case PlayerGroupActionType.ResetCpCounters:
                    resetCpCountersLayoutControlItem.RestoreFromCustomization(controlsLayoutControlGroup);
                    break;
                default:
                    throw new TorsatraException("Unsupported layer group action type: " + SelectedActionType);
            }
        }

        private void playerGroupComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the deleted-group tooltip once the user picks a value.
            playerGroupComboBoxEdit.ToolTip = string.Empty;
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // Only visible controls are checked, so the group requirement only blocks save for
            // include and exclude actions.
            if (!validationProvider.Validate())
            {
                return;
            }

            PlayerGroupActionType actionType = SelectedActionType;
            // The bean holds one action object per type; the chosen one is updated in place rather
            // than created here.
            BLPlayerGroupTriggerAction actionTrigger = bean.PlayerGroupTriggerActions[actionType];

            // If the conditions cannot be read, save stops and the form stays open.
            if (!conditionsControl.GetConditions(out string conditions))
            {
                return;
            }

            // Written before the per-type checks, so the bonus failure below returns after the
            // condition is already stored on the object.
            actionTrigger.ActionCondition = conditions;

            switch (actionType)
            {
                case PlayerGroupActionType.SendNotification:
                    BLNotificationPlayerGroupTriggerAction notificationAction = (BLNotificationPlayerGroupTriggerAction) actionTrigger;

                    notificationAction.EmailTemplateGuid = bean.MessageTemplatesViewModel.SelectedKey;
                    break;
                case PlayerGroupActionType.ChangePlayerStatus:
                    BLSetStatusPlayerGroupTriggerAction setStatusTriggerAction = (BLSetStatusPlayerGroupTriggerAction) actionTrigger;

                    setStatusTriggerAction.PlayerStatus = PlayerStatus;
                    break;
                case PlayerGroupActionType.GiveBonus:
                    BLGiveBonusPlayerGroupTriggerAction giveBonusTriggerAction = (BLGiveBonusPlayerGroupTriggerAction) actionTrigger;
                    // Only the first bonus is kept. With no bonuses an error is shown, and the
                    // form stays open without calling SaveAction.
                    giveBonusTriggerAction.BonusesSetting = bean.BonusSettingsBean.BonusSettings?.FirstOrDefault();
                    if (giveBonusTriggerAction.BonusesSetting == null)
                    {
                        MessageHelper.ShowErrorMessage(BONUS_WAS_NOT_ADDED);
                        return;
                    }
                    break;
                case PlayerGroupActionType.IncludeToGroup:
                case PlayerGroupActionType.ExcludeFromGroup:
                    ((BLPlayerGroupPlayerGroupTriggerAction) actionTrigger).Group = bean.PlayerGroupNames[PlayerGroupId];
                    break;
                case PlayerGroupActionType.ResetCpCounters:
                    ((BLResetCpCountersPlayerGroupTriggerAction) actionTrigger).Amount = this.CpAmount;
                    break;
                default:
                    throw new TorsatraException($"Unsupported layer group action type: {actionType}");
            }

            // SelectedActionTriggerType is read here; in Edit mode its combo is disabled, so it
            // keeps the value selected on load.
            SaveAction?.Invoke(SelectedActionTriggerType, actionTrigger);
            Close();
        }

        /// <summary>
        /// Closes without invoking SaveAction, so no edits reach the caller. Values written into
        /// the bean's objects before closing stay there.
        /// </summary>
        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
