/*
 * Holds the state shared by the report-activity form and RemoteActivityActionLogic. It carries the
 * entered amounts and comment, the system, activity and wallet choices, and callbacks that run in
 * both directions.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteActivityBean
  {

    /// <summary>
    /// Save, WalletChanged and UpdateActivities are set by the logic class. UpdateGuiAfterSaving
    /// and EnableSaving are only invoked by it and must be set elsewhere.
    /// </summary>
    public SimpleHandler Save { set; get; }
    public SimpleHandler WalletChanged { set; get; }
    public BoolHandler UpdateGuiAfterSaving { set; get; }
    public SimpleHandler UpdateActivities { set; get; }
    public BoolHandler EnableSaving { set; get; }

    #region properties

    public string Comment { set; get; }
    public decimal HouseRevenue { set; get; }
    public decimal Win { set; get; }
    public decimal Bet { set; get; }
    public decimal BonusBet { set; get; }
    public decimal Amount { set; get; }

    public ComboDictionaryItems<BLBaseGUID> RemoteSystems { set; get; }

    public List<ActivityItem> ActivityItems { set; get; }
    public ActivityItem SelectedActivityItem { set; get; }

    public List<BLWalletType> WalletTypes { set; get; }
    public BLWalletType SelectedWalletType { set; get; }
    public string CurrencyCode { set; get; }

    #endregion

    /// <summary>
    /// Other marks non-game activities. Game activities are CasinoGames or ClubGames according to
    /// their game's Casino flag.
    /// </summary>
    public enum ActivityType
    {
      Other,
      CasinoGames,
      ClubGames
    }

    public class ActivityItem
    {
      public ActivityItem(ActivityType type, BLBaseGUID id, string name, BLWalletType wallet)
      {
        Type = type;
        Id = id;
        Name = name;
        Wallet = wallet;
      }

      public ActivityType Type { get; private set; }

      public BLBaseGUID Id { get; private set; }

      /// <summary>
      /// Null for Other items. Game items carry the wallet type of their game.
      /// </summary>
      public BLWalletType Wallet { get; private set; }

      /// <summary>
      /// Private, so ToString is the only way the name reaches a list or combo.
      /// </summary>
      private string Name { get; set; }

      public override string ToString()
      {
        return Name;
      }
    }

  }
}
