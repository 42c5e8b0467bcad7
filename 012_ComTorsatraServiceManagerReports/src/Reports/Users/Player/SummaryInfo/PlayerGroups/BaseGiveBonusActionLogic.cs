/*
 * Holds the shared setup for giving a bonus: a bean that carries the save and load callbacks
 * between the form and the loading logic, and a fixed list of promo bonus types. Call shows the
 * form first and then starts the load. The load result reaches the form's side through AfterLoad
 * and bean.OnLoad. Save results reach it through SavingCompleted and bean.OnSave, while subclasses
 * supply the actual Save.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups {
   internal abstract class BaseGiveBonusActionLogic {
      protected readonly IServer server;
      protected readonly GiveBonusBean bean;

      private readonly SingleBonusSettingsActionLogic actionLogic;
      protected readonly IReadOnlyList<BLBaseGUID> promoBonusTypes;

      protected BaseGiveBonusActionLogic(IServer server) {
         this.server = server;
         var bonusSettingTypes = SessionDataCache.Instance[server].Constants.BonusSettingTypes;
         // Only these eight bonus setting types are handed to the loading logic, so a type left
         // off this list is not offered.
         promoBonusTypes = new List<BLBaseGUID> {
            bonusSettingTypes.FlatAmount,
            bonusSettingTypes.TicketToSettings,
            bonusSettingTypes.TicketToTournament,
            bonusSettingTypes.UpgradeCpLevel,
            bonusSettingTypes.OfflinePrize,
            bonusSettingTypes.IncludeToGroup,
            bonusSettingTypes.ExcludeFromGroup,
            bonusSettingTypes.RandomPrize
         };

         // Save is bound to the abstract method here, so the form's save request goes to the
         // subclass override.
         bean = new GiveBonusBean {
            WebDocPageUrl = new WebDocPageUrl(server.Url),
            Save = Save
         };

         actionLogic = new SingleBonusSettingsActionLogic(bean, promoBonusTypes, server);
         // Subscribing in the constructor ensures no load result from Call can arrive before the
         // handler is attached.
         actionLogic.AfterLoadData += AfterLoad;
      }

      /// <summary> Shows the Give Bonus form and starts loading data </summary>
      public virtual void Call() {
         GiveBonusForm form = new(bean);
         form.Show();

         actionLogic.Call(null);
      }

      /// <summary>
      /// Uses the AsyncCallEventArgs signature so subclasses can pass it as the completion callback
      /// of their save call.
      /// </summary>
      protected void SavingCompleted(object sender, AsyncCallEventArgs eventArgs) {
         bean.OnSave?.Invoke(eventArgs.IsLoaded);
      }

      private void AfterLoad(bool isLoaded) {
         bean.OnLoad?.Invoke(isLoaded);
      }

      protected abstract bool Save();
   }
}
