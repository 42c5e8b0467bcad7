/*
 * Offers a "Give a bonus" action for a single selected player group, enabled only when that group
 * includes at least one player. Running it creates a logic object that prepares a GiveBonusBean
 * and a SingleBonusSettingsActionLogic restricted to eight bonus setting types. It then shows the
 * form and starts loading data. Load and save results reach the form only through the bean's
 * OnLoad and OnSave callbacks. Saving sends the request asynchronously.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.GiveBonus
{
    internal class GiveBonusByPlayerGroupAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Give a bonus";
        }

        protected override string Permission => "Give player a bonus (Server Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes every selected object is a BLPlayerGroupListItem; any other type
            // throws InvalidCastException. A group with TotalIncluded of 0 keeps the action
            // disabled.
            return ((BLPlayerGroupListItem)selectedObject).TotalIncluded > 0;
        }

        protected override void Execute(BLBase selectedObject)
        {
            new GiveBonusByPlayerGroupActionLogic((BLPlayerGroupListItem)selectedObject).Call();
        }
    }

    internal class GiveBonusByPlayerGroupActionLogic
    {
        private readonly BLBaseGUID playerGroupId;
        private readonly IServer server;

        private readonly GiveBonusBean bean;
        private readonly SingleBonusSettingsActionLogic actionLogic;

        public GiveBonusByPlayerGroupActionLogic(BLPlayerGroupListItem playerGroupListItem)
        {
            playerGroupId = new BLBaseGUID(playerGroupListItem.Guid);
            server = playerGroupListItem.Server;
            // PlayersCount comes from the group's TotalIncluded and is fixed when the action
            // starts.
            bean = new GiveBonusBean
            {
                PlayersCount = playerGroupListItem.TotalIncluded,
                WebDocPageUrl = new WebDocPageUrl(server.Url),
                Save = Save,
            };
            // The type ids are read from this server's cached session constants; only the eight
            // listed are passed on as the supported set.
            var allBonusSettingTypes = SessionDataCache.Instance[server].Constants.BonusSettingTypes;
            IReadOnlyList<BLBaseGUID> supportedBonuses = new List<BLBaseGUID>
            {
                allBonusSettingTypes.FlatAmount,
                allBonusSettingTypes.TicketToSettings,
                allBonusSettingTypes.TicketToTournament,
                allBonusSettingTypes.UpgradeCpLevel,
                allBonusSettingTypes.OfflinePrize,
                allBonusSettingTypes.IncludeToGroup,
                allBonusSettingTypes.ExcludeFromGroup,
                allBonusSettingTypes.RandomPrize
            };
            actionLogic = new SingleBonusSettingsActionLogic(bean, supportedBonuses, server);
            // Subscribed in the constructor, before Call starts loading, so the load result is
            // forwarded to bean.OnLoad.
            actionLogic.AfterLoadData += AfterLoad;
        }

        public void Call()
        {
            // The form is shown before loading starts and learns the outcome through bean.OnLoad.
            var form = new GiveBonusForm(bean);
            form.Show();
            actionLogic.Call(null);
        }

        private void AfterLoad(bool isLoaded)
        {
            bean.OnLoad?.Invoke(isLoaded);
        }

        /// <summary>
        /// Reads the settings and comment from the bean at the moment of saving. It returns true as
        /// soon as the call is queued; the server's answer arrives later through SavingCompleted.
        /// </summary>
        private bool Save()
        {
            var args = new BLGiveBonusByPlayerGroupArgs(bean.BonusSettings, bean.Comment, playerGroupId);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GIVE_BONUS_BY_PLAYER_GROUP, server, new object[] { args.CreateTransport() },
                SavingCompleted);
            return true;
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // If no handler is set on OnSave, the result is dropped.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
        }
    }
}
