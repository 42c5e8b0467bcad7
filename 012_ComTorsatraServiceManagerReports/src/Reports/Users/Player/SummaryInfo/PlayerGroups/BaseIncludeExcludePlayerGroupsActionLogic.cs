/*
 * Gathers one or more players, counts how many of them belong to each group, and then loads every
 * group name for an include or exclude form. The constructor fills the bean with the players,
 * their ids and the per-group counts. Call shows the subclass's form and then awaits the group
 * names. The result is forwarded to bean.OnLoad. Save results arrive through SaveCompleted and
 * bean.OnSave, while subclasses supply the form and the Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

using IPlayerSummaryInfo = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common.IPlayerSummaryInfo;
using PlayerGroupsRepository = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.PlayerGroupsRepository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups {
   internal abstract class BaseIncludeExcludePlayerGroupsActionLogic {
      protected readonly IServer server;
      protected readonly IncludeExcludePlayerGroupsBean bean;
      protected readonly ICollection<BLBaseGUID> playerIds;

      private readonly PlayerGroupsRepository playerGroupsRepository;

      /// <summary>
      /// Wraps a single player in a one-element array so both constructors share the same setup.
      /// </summary>
      protected BaseIncludeExcludePlayerGroupsActionLogic(IPlayerSummaryInfo player, IServer server)
         : this(new[] { player }, server) { }

      protected BaseIncludeExcludePlayerGroupsActionLogic(IReadOnlyList<IPlayerSummaryInfo> players, IServer server) {
         this.server = server;
         playerGroupsRepository = new PlayerGroupsRepository(server);

         bean = new IncludeExcludePlayerGroupsBean();
         bean.Save = Save;

         playerIds = new List<BLBaseGUID>(players.Count);
         // Maps each group id to the number of selected players in it. For example, player A in
         // groups g1 and g2 plus player B in g1 gives g1 → 2 and g2 → 1.
         bean.PlayerGroupUsages = new Dictionary<BLBaseGUID, int>();
         bean.Players = new List<BLPlayer>();

         foreach (IPlayerSummaryInfo playerSummaryInfo in players) {
            BLPlayer player = playerSummaryInfo.Player;
            playerIds.Add(player.Guid);
            bean.Players.Add(player);
            foreach (BLBaseGUID groupId in playerSummaryInfo.GroupIds) {
               // The first time a group is seen it is seeded with 0 so the increment below can
               // always index it.
               if (!bean.PlayerGroupUsages.ContainsKey(groupId)) {
                  bean.PlayerGroupUsages.Add(groupId, 0);
               }

               bean.PlayerGroupUsages[groupId]++;
            }
         }
      }

      /// <summary>
      /// Because this is async void, any failure has to be handled here. A failed or throwing load
      /// goes to ProcessError, and then bean.OnLoad is never raised.
      /// </summary>
      public async void Call() {
         CreateForm().Show();

         try {
            PlayerGroupsLoadCompleted(await playerGroupsRepository.GetPlayerGroupNames());
         }
         catch (Exception e) {
            MessageHelper.ProcessError(e);
         }
      }

      private void PlayerGroupsLoadCompleted(DictionaryServiceResult<Groups.Common.BLPlayerGroupName> result) {
         if (result.IsLoaded) {
            // PlayerGroups is built only when the load succeeds. A duplicate Guid in the result
            // makes Add throw, and Call's catch handles that.
            bean.PlayerGroups = new Dictionary<BLBaseGUID, string>();

            foreach (Groups.Common.BLPlayerGroupName playerGroup in result.Objects) {
               bean.PlayerGroups.Add(playerGroup.Guid, playerGroup.Name);
            }
         }

         // Raised whether or not the load succeeded, so the form always learns the outcome.
         bean.OnLoad?.Invoke(result.IsLoaded);
      }

      protected void SaveCompleted(object sender, AsyncCallEventArgs eventArgs) {
         bean.OnSave?.Invoke(eventArgs.IsLoaded);
      }

      protected abstract BaseIncludeExcludePlayerGroupsForm CreateForm();
      protected abstract void Save();
   }
}
