/*
 * Drives the report-activity form for one server. Call checks that the session has a
 * remote-activity config, fills the bean's system list, opens the form and attaches a player
 * finder. The bean carries callbacks back into this class. UpdateActivities rebuilds the activity
 * and wallet lists for the selected system, WalletChanged sets the currency code, and Save builds
 * a BLRemoteActivity and sends it asynchronously with SET_REMOTE_ACTIVITY. Session data is fetched
 * from a per-server cache on every access, and the save result goes back through the bean's
 * UpdateGuiAfterSaving.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteActivityActionLogic
  {
    private readonly IServer server;
    private readonly RemoteActivityBean bean;
    /// <summary>
    /// Either supplied by the second constructor or rebuilt from the finder's selection in Save.
    /// </summary>
    private BLPlayer player;
    /// <summary>
    /// True only when a player was passed in. In that case the finder is made read-only and Save
    /// keeps that player.
    /// </summary>
    private readonly bool playerLocked;
    private FindSingleObjectPresenter<FoundUserRow> findPlayerPresenter;

    /// <summary>
    /// Wires the bean's Save, UpdateActivities and WalletChanged callbacks to this instance before
    /// any form exists. The two-argument constructor runs this one first.
    /// </summary>
    public RemoteActivityActionLogic(IServer server)
    {
      this.server = server;
      bean = new RemoteActivityBean
      {
        Save = Save,
        UpdateActivities = UpdateActivities,
        WalletChanged = WalletChanged
      };
    }

    public RemoteActivityActionLogic(IServer server, BLPlayer player)
      : this(server)
    {
      this.player = player;
      playerLocked = true;
    }

    private BLSessionData SessionData
    {
      get { return SessionDataCache.Instance[server]; }
    }

    public void Call()
    {
      // Fails before any UI is built, because the system combo and the activity and wallet lists
      // all come from this config.
      if (SessionData.RemoteSystemActivitiesConfig == null)
      {
        throw new TorsatraException("Unable to report activity. RemoteSystemActivitiesConfig is null");
      }

      bean.RemoteSystems =
        ComboHelper.CreateComboDictionaryItems(SessionData.RemoteSystemActivitiesConfig.RemoteSystems);

      var form = new RemoteActivityForm(bean);

      var userTypes = SessionData.Constants.UserTypes;
      findPlayerPresenter = new FindSingleObjectPresenter<FoundUserRow>(
        form.FindUserView, new FindUserService(userTypes.Player, server));
      findPlayerPresenter.SelectionChanged = SelectedPlayerChanged;
      // A supplied player is preselected and the finder is locked, so no other player can be
      // picked.
      if (player != null)
      {
        findPlayerPresenter.Select(new FoundUserRow(player));
        findPlayerPresenter.SetReadOnly();
      }

      form.Text = Properties.Resources.REPORT_ACTIVITY;
      form.Show();
    }

    private void SelectedPlayerChanged()
    {
      // Saving is enabled only while the finder has a selection. EnableSaving is invoked without a
      // null check, so its handler must already be set on the bean.
      bean.EnableSaving(findPlayerPresenter.Selected != null);
    }

    private void WalletChanged()
    {
      BLBaseGUID walletGuid = bean.SelectedWalletType.Guid;

      // Reads the wallet type selected in the bean, so SelectedWalletType must be set before this
      // runs.
      bean.CurrencyCode = SessionData.GetWalletCurrencyCode(walletGuid);
    }

    private void Save()
    {
      // Resolved from the finder on each save unless the player was supplied and the finder locked.
      if (player == null || !playerLocked)
      {
        player = new BLPlayer(findPlayerPresenter.Selected.User, server);
      }
      // Both the key and the displayed name of the selected system are sent with the activity.
      var remoteSystemGuid = bean.RemoteSystems.SelectedKey;
      var remoteSystemName = bean.RemoteSystems.SelectedItem.Value;

      var activityGuid = bean.SelectedActivityItem.Id;

      var walletGuid = bean.SelectedWalletType.Guid;

      var data = new BLRemoteActivity(player, remoteSystemGuid, remoteSystemName, activityGuid, walletGuid,
        bean.Amount, bean.Bet, bean.BonusBet, bean.Win, bean.HouseRevenue, bean.Comment);
      SimplifiedServiceCall.AsyncCall(
        MethodIdCM.SET_REMOTE_ACTIVITY, server, new object[] { data }, SetRemoteActivityFinished);
    }


    /// <summary>
    /// Rebuilds the activity list for the system selected in the bean. Non-game items come first,
    /// typed Other and with no wallet, followed by that system's game activities. It then replaces
    /// WalletTypes with the system's wallets and selects its default wallet.
    /// </summary>
    private void UpdateActivities()
    {
      var activityItems = new List<RemoteActivityBean.ActivityItem>();

      var activitiesConfig = SessionData.RemoteSystemActivitiesConfig;

      var nonGameActivities = activitiesConfig.NonGameActivities;
      if (!nonGameActivities.IsEmpty())
      {
        foreach (var nonGameActivity in nonGameActivities)
        {
          var activityItem = new RemoteActivityBean
            .ActivityItem(RemoteActivityBean.ActivityType.Other, nonGameActivity.Key, nonGameActivity.Value, null);
          activityItems.Add(activityItem);
        }
      }

      var remoteSystemGuid = bean.RemoteSystems.SelectedKey;
      // The indexer throws if the selected key is not one of the config's systems.
      var remoteSystemActivity = activitiesConfig.RemoteSystemActivities[remoteSystemGuid];
      var gameActivities = remoteSystemActivity.GameActivities;
      if (!gameActivities.IsEmpty())
      {
        BLRemoteSystemGames remoteSystemGames = SessionData.GamesConfig.RemoteSystemGamesDictionary[remoteSystemGuid];
        foreach (var gameActivity in gameActivities)
        {
          var activityGuid = gameActivity.Key;
          // The game activity's GUID is used as the game's key in the games config, which supplies
          // the game's wallet and its Casino flag.
          BLRemoteGame game = remoteSystemGames.Games[activityGuid];
          // Appends the game wallet's currency to the name, so "Roulette" with "EUR" becomes
          // "Roulette - EUR".
          var activityName = string.Format("{0} - {1}", gameActivity.Value, SessionData.GetWalletCurrencyCode(game.Wallet));
          var activityItem = new RemoteActivityBean.ActivityItem(
            game.Casino ? RemoteActivityBean.ActivityType.CasinoGames : RemoteActivityBean.ActivityType.ClubGames,
            activityGuid, activityName, SessionData.GetWalletType(game.Wallet));
          activityItems.Add(activityItem);
        }
      }

      // activity item
      bean.ActivityItems = activityItems;

      // wallet type
      bean.WalletTypes = new List<BLWalletType>();

      foreach (var walletGuid in remoteSystemActivity.Wallets)
      {
        bean.WalletTypes.Add(SessionData.GetWalletType(walletGuid));
      }

      // Only sets the property here. CurrencyCode changes only when WalletChanged runs.
      bean.SelectedWalletType = SessionData.GetWalletType(remoteSystemActivity.DefaultWallet);
    }

    private void SetRemoteActivityFinished(object sender, AsyncCallEventArgs eventArgs)
    {
      // Passes the call's IsLoaded flag to the view, and does nothing if no handler is attached.
      if (bean.UpdateGuiAfterSaving != null)
        bean.UpdateGuiAfterSaving(eventArgs.IsLoaded);
    }

  }
}
