/*
 * Prepares and opens the form for creating or editing one player group trigger action. Both
 * constructors fill a shared bean, and the longer one chains to the shorter and then switches it
 * to edit mode. Call must run next. It attaches message templates when needed and builds the bonus
 * settings. It then fills one action object per available action type and shows the form, with
 * OnChangeAction as its save callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    class PlayerGroupActionTriggerActionLogic
    {
        private readonly IServer server;
        private readonly PlayerGroupActionBean bean;
        private readonly PlayerGroupData playerGroupData;
        /// <summary>
        /// Created in Call around the same bonus settings bean that the form bean carries.
        /// </summary>
        private BonusSettingsActionLogic bonusSettingsActionLogic;

        /// <summary>
        /// Call copies this delegate into the form at that moment, so assign it before Call. Later
        /// reassignment does not reach an open form.
        /// </summary>
        public Action<PlayerGroupActionTriggerType, BLPlayerGroupTriggerAction> OnChangeAction;

        public PlayerGroupActionTriggerActionLogic(PlayerGroupData playerGroupData, IServer server, BLBaseGUID playerGroupId)
        {
            this.server = server;
            this.playerGroupData = playerGroupData;
            // Create mode by default. The group lookup holds every known player group except the
            // one being configured, keyed by Guid, and ToDictionary throws if two groups share a
            // Guid.
            this.bean = new PlayerGroupActionBean()
            {
                PlayerGroupData = playerGroupData,
                OperationType = OperationType.Create,
                PlayerGroupNames = playerGroupData.BonusSettingsData.PlayerGroupNames.Values.Where(group => !group.Guid.Equals(playerGroupId)).ToDictionary(group => group.Guid),
            };
        }

        public PlayerGroupActionTriggerActionLogic(BLPlayerGroupTriggerAction playerGroupTriggerAction, PlayerGroupActionTriggerType actionTriggerType, PlayerGroupData playerGroupData, IServer server, BLBaseGUID playerGroupId)
            : this(playerGroupData, server, playerGroupId)
        {
            // Edit mode keeps the existing action and its trigger type so the form can show them.
            this.bean.OperationType = OperationType.Edit;
            this.bean.PlayerGroupTriggerAction = playerGroupTriggerAction;
            this.bean.ActionTriggerType = actionTriggerType;
        }

        public void Call(Control parentControl)
        {
            // Templates are loaded only when notifications are enabled; otherwise
            // MessageTemplatesViewModel stays unset. SelectFirst preselects the first template.
            if (this.bean.PlayerGroupData.PlayerNotificationEnabled)
            {
                MessageTemplateNavigationService navigationService = new MessageTemplateNavigationService(SessionDataCache.Instance[this.server].Constants.EmailTemplateTypes.PlayerGroups, this.server);
                this.bean.MessageTemplatesViewModel = new MessageTemplatesViewModel(navigationService)
                {
                    Items = this.playerGroupData.EmailTemplates
                };
                this.bean.MessageTemplatesViewModel.SelectFirst();
            }

            var bonusSettingsBean = new BonusSettingsBean
            {
                BonusSettingsData = this.playerGroupData.BonusSettingsData
            };

            this.bean.BonusSettingsBean = bonusSettingsBean;

            bonusSettingsActionLogic = new BonusSettingsActionLogic(bonusSettingsBean, this.playerGroupData.BonusTypes, this.server);
            // Actions must be filled before the form is built, because the form receives the bean
            // as it stands.
            InitActions();
            var form = new PlayerGroupActionForm(this.bean);
            form.SaveAction = OnChangeAction;
            form.Show(parentControl);
        }

        private void InitActions()
        {
            // A new dictionary on each Call, so a repeated Call starts from fresh actions.
            this.bean.PlayerGroupTriggerActions = new Dictionary<PlayerGroupActionType, BLPlayerGroupTriggerAction>();

            foreach (PlayerGroupActionType actionType in this.playerGroupData.ActionTypes.Keys)
            {

                // In edit mode the existing action is reused only for its own type, and every
                // other type gets a new empty action. For example, editing a GiveBonus action with
                // types SendNotification and GiveBonus yields a new notification action plus the
                // existing bonus action.
                BLPlayerGroupTriggerAction playerGroupTriggerAction = this.bean.PlayerGroupTriggerAction;
                if (playerGroupTriggerAction == null || playerGroupTriggerAction.ActionType != actionType)
                {

                    switch (actionType)
                    {
                        case PlayerGroupActionType.SendNotification:
                            playerGroupTriggerAction = new BLNotificationPlayerGroupTriggerAction();
                            break;

                        case PlayerGroupActionType.ChangePlayerStatus:
                            playerGroupTriggerAction = new BLSetStatusPlayerGroupTriggerAction();
                            break;

                        case PlayerGroupActionType.GiveBonus:
                            playerGroupTriggerAction = new BLGiveBonusPlayerGroupTriggerAction();
                            break;
                        case PlayerGroupActionType.IncludeToGroup:
                            playerGroupTriggerAction = new BLIncludeToGroupPlayerGroupTriggerAction();
                            break;
                        case PlayerGroupActionType.ExcludeFromGroup:
                            playerGroupTriggerAction = new BLExcludeFromGroupPlayerGroupTriggerAction();
                            break;
                        case PlayerGroupActionType.ResetCpCounters:
                            playerGroupTriggerAction = new BLResetCpCountersPlayerGroupTriggerAction();
                            break;
                        default:
                            // An unsupported type aborts Call before the form is shown.
                            throw new TorsatraException("Unsupported player group action type: " + actionType);
                    }
                }

                // Keys come from a dictionary's keys, so Add cannot meet a duplicate here.
                this.bean.PlayerGroupTriggerActions.Add(actionType, playerGroupTriggerAction);
            }
        }
    }
}
