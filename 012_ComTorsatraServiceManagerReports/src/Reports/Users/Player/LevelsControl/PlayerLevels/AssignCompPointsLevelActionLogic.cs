/*
 * Drives the dialog that assigns a comp points level to a group of players. The constructor fills
 * a shared AssignCompPointsLevelBean with player accounts, current level names and level GUIDs,
 * and binds the bean's Save and View callbacks to this object. Call shows the form and loads the
 * level names asynchronously; the bean's UpdateGUIAfterLoading callback reports the result. Save
 * sends the chosen level for the stored player GUIDs, and UpdateGUIAfterSaving reports the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;



namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    internal class AssignCompPointsLevelActionLogic
    {
        private readonly AssignCompPointsLevelBean bean;
        private readonly ICollection<BLBaseGUID> playerIds;
        private readonly IServer server;

        public AssignCompPointsLevelActionLogic(IDictionary<BLPlayer, BLPlayerLevelInfo> playerLevelInfos, IServer server)
        {
            this.server = server;
            // The form reaches this class only through the bean. Save and View are bound here so
            // that dialog buttons call back into Save and ViewEmailTemplate.
            bean = new AssignCompPointsLevelBean
            {
                Save = Save,
                View = ViewEmailTemplate
            };
            var countPlayerLevels = playerLevelInfos.Count;
            ICollection<string> currentLevels = new List<string>(countPlayerLevels);
            ICollection<string> players = new List<string>(countPlayerLevels);
            playerIds = new List<BLBaseGUID>(countPlayerLevels);

            // Fills three lists in one pass, so index i in playerIds, players and currentLevels
            // refers to the same player.
            foreach (var pair in playerLevelInfos)
            {
                var player = pair.Key;
                playerIds.Add(player.Guid);
                players.Add(player.Account);
                currentLevels.Add(pair.Value.CompPointsLevelName);
            }
            // Built from a separate enumeration of Keys, using each player's CompPointsLevel GUID
            // rather than the level info value.
            bean.LevelsGuid = playerLevelInfos.Keys.Select(id => id.CompPointsLevel.Guid).ToList();
            bean.Players = players;
            bean.LevelsInfo = new LevelsInfo(currentLevels);
            bean.EnableSendNotification = FeatureManager.Instance.HasFeature(new ServiceManager.BaseUI.Feature(Registrators.FeatureKeys.EMAIL_NOTIFICATION), server);
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public void Call()
        {
            // Options is set here, not in the constructor, so ViewEmailTemplate depends on Call
            // having run first.
            bean.Options = SessionDataCache.Instance[server].Options;
            var form = new AssignCompPointsLevelForm(bean);
            form.Show();
            // Starts after the form is shown, so the form opens before the level list arrives.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_LEVELS_NAMES, server, LevelsLoadingCompleted);
        }

        private void LevelsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // On failure the combo items and Priority stay unset, but UpdateGUIAfterLoading is
            // still invoked with false.
            if (eventArgs.IsLoaded)
            {
                var levelsNames = eventArgs.Objects.GetFirstElement<BLPlayerLevelNames>();
                bean.CompPointsLevels = ComboHelper.CreateComboDictionaryItems(levelsNames.CompPointsLevelNames);
                bean.Priority = levelsNames.CompPointsLevels.ToDictionary(item => item.Key, item => item.Value);
            }
            bean.UpdateGUIAfterLoading?.Invoke(eventArgs.IsLoaded);
        }

        private void ViewEmailTemplate()
        {
            // Opens the notification template read-only when the user lacks the "Edit email
            // template" permission.
            new EmailTemplateActionLogic(bean.Options.PlayerCpLevelChangeTemplateId, !IsEditTemplateEnabled(), server).Call();
        }

        private bool IsEditTemplateEnabled()
        {
            return PermissionsUtils.Check("Edit email template", server);
        }

        private void Save()
        {
            var selectedItemGuid = bean.CompPointsLevels.SelectedKey;
            // The argument order is the level GUID, the player GUID array, the reason and the
            // notification flag. The type array lists the summary info types the call can return.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.ASSIGN_COMP_POINTS_LEVEL_TO_PLAYER, server, new object[] { selectedItemGuid, ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(playerIds), bean.Reason, bean.SendNotification }, new[] { typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) }, SavingCompleted);
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            bean.UpdateGUIAfterSaving?.Invoke(eventArgs.IsLoaded);
        }

    }
}
