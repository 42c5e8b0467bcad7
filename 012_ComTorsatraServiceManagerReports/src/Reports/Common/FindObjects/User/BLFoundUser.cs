/*
 * Business-layer wrappers for user search results. A found user can be built from a player
 * (converted to a user), from an existing user, or from a transport record with an optional
 * referrer. Its display properties read through to the wrapped user. The list wrapper converts
 * every transport user in order and keeps the search mask and the single flag.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
  class BLFoundUser : BLBaseSMObject
  {
    public BLFoundUser(BLPlayer player) : base(player.Server)
    {
      Guid = player.Guid;
      user = UserHelper.ConvertPlayerToUser(player);
    }

    public BLFoundUser(BLUser user) : base(user.Server)
    {
      Guid = user.Guid;
      this.user = user;
    }

    public BLFoundUser(TFoundUser transport, IServer server) : base(transport, server)
    {
      // Referrer stays null when the transport has none, so callers must check it before use.
      if (transport.referrer != null)
        referrer = new BLUser(transport.referrer, server);

      user = new BLUser(transport.user, server);
    }

    public BLUser Referrer => referrer;
    public BLUser User => user;

    public string UserType => user.UserTypeString;
    public string UserName => user.LongName;
    public string Face => user.Face;

    private readonly BLUser referrer;
    private readonly BLUser user;
  }

  class BLFoundUsersList : BLBaseSMObject
  {
    public BLFoundUsersList(TFoundUsersList transport, IServer server) : base(transport, server)
    {
      searchMask = transport.searchMask;
      single = transport.single;

      users = new Collection<BLFoundUser>();

      foreach (var transportItem in transport.users)
        users.Add(new BLFoundUser(transportItem, server));
    }

    public string SearchMask => searchMask;
    public bool Single => single;
    public Collection<BLFoundUser> Users => users;

    private readonly string searchMask;
    private readonly bool single;
    private readonly Collection<BLFoundUser> users;
  }
}
