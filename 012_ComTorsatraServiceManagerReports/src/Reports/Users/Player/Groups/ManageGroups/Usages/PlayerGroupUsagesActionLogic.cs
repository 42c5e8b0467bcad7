/*
 * Opens the editor that matches a player group usage's type, then reloads the group's usages once
 * that editor saves. Call compares the usage Type with the session's PlayerGroupUsageType
 * constants and builds one action logic per branch. Every save callback leads to
 * OnPlayerGroupUsageChanged, which starts an asynchronous GET_PLAYER_GROUP_USAGES request for the
 * group. The reply is stored in playerGroup.Usages and passed on through OnLoadUsages. A cancelled
 * editor also raises OnLoadUsages, with false and null, so subscribers are notified on both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions.ManagePlayerPermissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using TPlayerGroupUsage = Com.Torsatra.ServiceManager.TransportLayer.TPlayerGroupUsage;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.Usages
{
    internal class PlayerGroupUsagesActionLogic
    {
        private readonly IServer server;
        private readonly ILinksManager linksManager;
        private readonly BLPlayerGroup playerGroup;
        private readonly BLPlayerGroupUsage playerGroupUsage;

        /// <summary>
        /// Gets the load flag and the reloaded list; the list is null after a failed load or a
        /// cancel.
        /// </summary>
        public Action<bool, IReadOnlyList<BLPlayerGroupUsage>>? OnLoadUsages;

        public PlayerGroupUsagesActionLogic(BLPlayerGroupUsage playerGroupUsage, BLPlayerGroup playerGroup, IServer server, ILinksManager linksManager)
        {
            this.server = server;
            this.linksManager = linksManager;
            this.playerGroup = playerGroup;
            this.playerGroupUsage = playerGroupUsage;
        }

        /// <summary>
        /// Because the method is async void, the caller cannot await it, and exceptions it raises,
        /// including the unsupported-type one, do not reach the caller.
        /// </summary>
        public async void Call(Control owner)
        {
            var sessionData = SessionDataCache.Instance[server];
            var playerGroupUsageType = sessionData.Constants.PlayerGroupUsageType;

            var type = playerGroupUsage.Type;
            var guid = playerGroupUsage.Guid;

            // Each branch compares with Equals against the constants cached for this server's
            // session; the first match wins.
            if (type.Equals(playerGroupUsageType.UacRule))
            {
                var logic = new AccessRuleActionLogic(server, guid, OperationType.Edit);
                logic.AfterSave += OnAfterSave;
                logic.Call(owner, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.SingleDeposit) || type.Equals(playerGroupUsageType.AccumulativeDeposit))
            {
                var logic = new PromotionActionLogic(guid, server)
                {
                    OnPromotionSave = OnPlayerGroupUsageChanged
                };
                logic.Call(owner, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.PromotionalCode))
            {
                var logic = new PromotionalCodeActionLogic(guid, OperationType.Edit, server);
                // Awaited without a try block, unlike the LevelBenefit branch.
                await logic.Call(OnSavePromoCode, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.P2PReferring))
            {
                // Built without the usage guid, unlike most other branches.
                var logic = new PlayerReferringSettingsActionLogic(server)
                {
                    OnSave = OnPlayerGroupUsageChanged
                };
                logic.Call(owner, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.Contest))
            {
                var logic = new ContestSettingActionLogic(server, linksManager)
                {
                    OnSave = OnPlayerGroupUsageChanged
                };
                logic.Edit(guid, owner, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.DepositBonus))
            {
                // Takes the default currency code from the session options.
                var logic = new AllDepositBonusSettingsActionLogic(sessionData.Options.DefaultCurrencyCode, guid, server, null)
                {
                    OnSave = OnPlayerGroupUsageChanged
                };
                logic.Call(owner, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.PlayerPermissions))
            {
                var logic = new PlayerPermissionsActionLogic(server)
                {
                    OnSave = OnPlayerGroupUsageChanged
                };
                logic.Call(owner, OnCancel);
            }
            else if (type.Equals(playerGroupUsageType.LevelBenefit))
            {
                var logic = new CompPointsLevelsActionLogic(guid, server)
                {
                    OnSave = OnPlayerGroupUsageChanged
                };

                // Errors from this awaited call are reported through MessageHelper instead of
                // leaving the method.
                try
                {
                    await logic.Call(OnCancel);
                }
                catch (Exception ex)
                {
                    MessageHelper.ProcessError(ex);
                }
            }
            else if (type.Equals(playerGroupUsageType.PlayLimit))
            {
                // Passes OnPlayerGroupUsageChanged directly as the save callback and OnCancel for
                // cancel.
                new ManagePlayLimitsActionLogic(guid, server, false).Call(OnPlayerGroupUsageChanged, OnCancel);
            }
            else
            {
                throw new TorsatraException("Unsupported player group usage type");
            }
        }

        /// <summary>
        /// Keeps only the load flag and drops the saved promo code.
        /// </summary>
        private void OnSavePromoCode(bool isLoaded, BLPromoCodeListItem promoCode)
        {
            OnPlayerGroupUsageChanged(isLoaded);
        }

        /// <summary>
        /// Keeps only the load flag and drops the saved access rules.
        /// </summary>
        private void OnAfterSave(bool isLoaded, BLAccessRules accessRules)
        {
            OnPlayerGroupUsageChanged(isLoaded);
        }

        /// <summary>
        /// Ignores isLoaded and always requests the usages of playerGroup by its Guid; the reply
        /// arrives in LoadUsagesCompleted.
        /// </summary>
        private void OnPlayerGroupUsageChanged(bool isLoaded)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_GROUP_USAGES,
                server, new object[] { playerGroup.Guid }, typeof(BLPlayerGroupUsage), LoadUsagesCompleted);
        }

        private void LoadUsagesCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // A failed load sets the group's Usages to null rather than keeping the previous list.
            playerGroup.Usages = eventArgs.IsLoaded ? eventArgs.Objects.Cast<BLPlayerGroupUsage>().ToList() : null;
            OnLoadUsages?.Invoke(eventArgs.IsLoaded, playerGroup.Usages);
        }

        private void OnCancel()
        {
            OnLoadUsages?.Invoke(false, null);
        }
    }
}
