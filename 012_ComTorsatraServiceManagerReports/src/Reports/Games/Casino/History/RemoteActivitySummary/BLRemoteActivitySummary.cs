/*
 * One row of the transfers and activities summary report, built from a transport record for a
 * server. Money values and the game session count are copied from the transport, the activity name
 * is looked up by GUID in the server's cached activity configuration, and the remote system is
 * taken by name. Face, ShortId and Player are read from the converted player each time they are
 * accessed, and GetOrderProperties fixes the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary
{
  [ClassVersion("1.2")]
  class BLRemoteActivitySummary : BLReportBase
  {
    private readonly BLPlayer player;

    protected BLRemoteActivitySummary()
    {
    }

    protected BLRemoteActivitySummary(TRemoteActivitySummary transport, IServer server) : base(transport, server)
    {
      player = TLConverter.GetPlayer(transport.player, server);
      // Activity holds the display name, not the GUID; the transport GUID is the key into this
      // server's AllActivities.
      Activity = SessionDataCache.Instance[server].RemoteSystemActivitiesConfig.AllActivities[new BLBaseGUID(transport.activity)];
      Amount = TLConverter.GetMoney(transport.amount);
      HouseRevenue = TLConverter.GetMoney(transport.houseRevenue);
      Wins = TLConverter.GetMoney(transport.wins);
      GameSessions = transport.counter;
      Bets = TLConverter.GetMoney(transport.bets);
      RemoteSystem = transport.system.name;
    }

    [CommonCategory]
    [DisplayText("Remote system")]
    public string RemoteSystem { get; }

    [CommonCategory]
    [DisplayText("Face")]
    [DefaultHidden]
    public string Face => player.Face;

    [CommonCategory]
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    public ShortId ShortId => player.ShortId;

    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public PlayerExplorerLink Player => new PlayerExplorerLink(player);

    [CommonCategory]
    [DisplayText("Activity")]
    public string Activity { get; }

    [CommonCategory]
    [DisplayText("Amount")]
    [EditMaskString(EditMaskKeys.RealWithPastDecimalPoints)]
    public Money Amount { get; }

    /// <summary>
    /// Session count comes from the transport counter field and is summed in the report totals.
    /// </summary>
    [CommonCategory]
    [DisplayText("Game sessions")]
    [Summary(SummaryType.Sum)]
    public int GameSessions { get; }

    [CommonCategory]
    [DisplayText("Bets")]
    [EditMaskString(EditMaskKeys.RealWithPastDecimalPoints)]
    public Money Bets { get; }

    [CommonCategory]
    [DisplayText("Wins")]
    [EditMaskString(EditMaskKeys.RealWithPastDecimalPoints)]
    public Money Wins { get; }

    [CommonCategory]
    [DisplayText("House revenue")]
    [EditMaskString(EditMaskKeys.RealWithPastDecimalPoints)]
    public Money HouseRevenue { get; }

    public override string DefaultExplorer => "Player";

    public override string GetCaption()
    {
      return "Transfers & Activities Summary";
    }

    /// <summary>
    /// Lists the ten columns by property name in display order; nameof keeps the list in step with
    /// property renames.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(RemoteSystem),
        nameof(Face),
        nameof(ShortId),
        nameof(Player),
        nameof(Activity),
        nameof(Amount),
        nameof(GameSessions),
        nameof(Bets),
        nameof(Wins),
        nameof(HouseRevenue)
      };
    }
  }
}
