/*
 * A report object for one player in a tournament, converted from a TTournamentPlayer transport.
 * The constructor copies place, user, prize, knockout count and knockout bounty, converting money
 * with the wallet pocket constants cached for the server. NickName wraps the user in an explorer
 * link.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

internal class BLTournamentPlayerSettings : BLBaseSMObject
{
  private int? place;
  private readonly BLUser user;
  private Money prize;
  private Money knockoutPrize;
  private int knockoutCount;

  protected BLTournamentPlayerSettings(TTournamentPlayer transport, IServer server)
    : base((TBaseTransportObject) transport, server)
  {
    BLWalletPocket walletPocket = SessionDataCache.Instance[server].Constants.WalletPocket;
    // A place whose lower bound is -1 means no place and becomes null. Only the lower bound of the
    // place range is kept.
    this.place = transport.place.from == -1 ? null : transport.place.from;
    this.user = TLConverter.GetUser(transport.user, server);
    this.prize = TLConverter.GetMoney(transport.prize, walletPocket, false);
    this.knockoutCount = transport.knockoutCount;
    // The transport's knockout bounty is stored under the KnockoutPrize name.
    this.knockoutPrize = TLConverter.GetMoney(transport.knockoutBounty, walletPocket, false);
  }

  public int? Place
  {
    get => this.place;
    set => this.place = value;
  }

  public Money Prize
  {
    get => this.prize;
    set => this.prize = value;
  }

  public Money KnockoutPrize
  {
    get => this.knockoutPrize;
    set => this.knockoutPrize = value;
  }

  public int KnockoutCount
  {
    get => this.knockoutCount;
    set => this.knockoutCount = value;
  }

  public UserExplorerLink NickName
  {
    get
    {
      // The flag passed to the link is true only when the user's type equals the session's Player
      // user type. The user must be non-null here.
      return new UserExplorerLink(this.user, object.Equals(this.user.UserType, SessionDataCache.Instance[this.Server].Constants.UserTypes.Player));
    }
  }
}
