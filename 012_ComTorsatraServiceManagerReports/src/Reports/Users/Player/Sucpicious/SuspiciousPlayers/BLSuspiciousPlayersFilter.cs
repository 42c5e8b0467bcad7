/*
 * Concrete, paged suspicious-players filter. It adds login and short-ID upload filters, four
 * suspicion-type lists, a face filter, and player-attribute and favorite-game selectors to the
 * base filter. GetTransport builds a TSuspiciousPlayersFilter: it converts each UI value through
 * TLConverter or the attribute converter and merges the four suspicion lists into one GUID array
 * through GetSuspicions. It then fills the login and short-ID transport objects with
 * SetUploadFilterData and finally hands the object to InitFilter. GetOrderProperties gives the
 * property order as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using BizCommon = Com.Torsatra.ServiceManager.BizLogic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
  [Serializable]
  [Paging]
  [ClassVersion("1.16")]
  internal class BLSuspiciousPlayersFilter : BLSuspiciousPlayersBaseFilter
  {
    /// <summary>
    /// Upload-capable filters, each bound to its query filter key; the public properties below
    /// expose them.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    private UploadFilterData<string> playerLogin;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
    private UploadFilterData<int?> playerShortId;

    [DictionarySelector("DYID_BLACK_LIST_SUSPICION_TYPE", true)]
    private ListSelector blackList;
    /// <summary>
    /// The only filter field here without a selector attribute.
    /// </summary>
    private FaceFilter networkNames;

    [DictionarySelector("DYID_OTHERS_SUSPICION_TYPE", true)]
    private ListSelector others;

    /// <summary>
    /// The only suspicion list whose DictionarySelector flag is false; the other three pass true.
    /// </summary>
    [DictionarySelector("DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE", false)]
    private ListSelector playerPlayer;

    [DictionarySelector("DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE", true)]
    private ListSelector playerWebmaster;
    
    protected BLSuspiciousPlayersFilter(BizCommon.IServer server)
      : base(server)
    {
    }

    protected BLSuspiciousPlayersFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
    {
    }

    protected BLSuspiciousPlayersFilter()
    {
    }

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.ALIAS_ASTERISK_WILDCARD_WITH_WHITESPACE)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin 
    {
      get
      {
          return playerLogin;
      }
      set
      {
          playerLogin = value;
      }
    }

    [FilterCategory]
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    [EditMaskString(EditMaskKeys.INT)]
    [UploadFilterDataText("short IDs")]
    public UploadFilterData<int?> PlayerShortId
    {
      get
      {
          return playerShortId;
      }
      set
      {
          playerShortId = value;
      }
    }

    [FilterCategory]
    [DisplayText("Player and player")]
    [Feature(FeatureKeys.SUSPICION_P2P)]
    public ListSelector PlayerPlayer {
     get
      {
          return playerPlayer;
      }
      set
      {
          playerPlayer = value;
      }
    }

    [FilterCategory]
    [DisplayText("Player and affiliate")]
    [Feature(FeatureKeys.SUSPICION_P2A)]
    public ListSelector PlayerWebmaster {
      get
      {
          return playerWebmaster;
      }
      set
      {
          playerWebmaster = value;
      }
    }

    [FilterCategory]
    [DisplayText("Black list")]
    [Feature(FeatureKeys.SUSPICION_PLAYER_BLACKLIST)]
    public ListSelector BlackList
    {
      get
      {
          return blackList;
      }
      set
      {
          blackList = value;
      }
    }

    [FilterCategory]
    [DisplayText("Others")]
    [Feature(FeatureOperator.Or, FeatureKeys.SUSPICION_PLAYER_FIRSTDEPOSIT, FeatureKeys.SUSPICION_PLAYER_BETPAYOUT)]
    public ListSelector Others
    {
      get
      {
        return others;
      }
      set
      {
          others = value;
      }
    }

    [FilterCategory]
    [DisplayText("Face")]
    public FaceFilter NetworkNames
    {
      get
      {
          return networkNames;
      }
      set
      {
          networkNames = value;
      }
    }

    [FilterCategory]
    [DisplayText("Player attributes")]
    public PlayerAttributesMultiSelector PlayerAttributes { get; set; }

    [FilterCategory]
    [DisplayText("Favorite game")]
    public FavoriteGameMultiSelector FavoriteGame { get; set; }
    
    /// <summary>
    /// Concatenates the selected ids in a fixed order: player-player, player-affiliate, black list,
    /// then others. Duplicates are not removed. For example, two ids chosen in PlayerPlayer and one
    /// in Others give a three-element array with the player-player GUIDs first. All four list
    /// fields must be set before this runs, because each one is dereferenced directly.
    /// </summary>
    private TGuid[] GetSuspicions()
    {
      var selectedIds = new List<BLBaseGUID>(playerPlayer.GetSelectedIds().Cast<BLBaseGUID>());
      selectedIds.AddRange(playerWebmaster.GetSelectedIds().Cast<BLBaseGUID>());
      selectedIds.AddRange(blackList.GetSelectedIds().Cast<BLBaseGUID>());
      selectedIds.AddRange(others.GetSelectedIds().Cast<BLBaseGUID>());

      // The array is sized from the merged list, so the loop fills every slot exactly once.
      var result = new TGuid[selectedIds.Count];
      int index = 0;
      foreach (BLBaseGUID id in selectedIds)
      {
        result[index++] = id.GetGuid();
      }
      return result;
    }

    /// <summary>
    /// Alias, PlayerAttributes and FavoriteGame are dereferenced here, so they must be non-null.
    /// The login and shortId objects start empty and are filled after construction.
    /// </summary>
    public override object GetTransport()
    {
      TSuspiciousPlayersFilter tSuspiciousPlayersFilter = new TSuspiciousPlayersFilter
      {
        aliasFilterValue = Alias.Value.CreateTransport(),
        suspicionsId = GetSuspicions(),
        balance = TLConverter.PrepareDecimalRange(Balance),
        bonus = TLConverter.PrepareDecimalRange(Bonus),
        date = TLConverter.PrepareDateRange(Date, false),
        statuses = TLConverter.PrepareGUIDArray(Statuses, false, false),
        networkNames = TLConverter.PrepareNetworkNamesArray(networkNames),
        attributes = new PlayerAttributesFilterConverter(Server).ConvertToTransport(PlayerAttributes.States, FavoriteGame.States),
        login = new TPlayerLogin(),
        shortId = new TPlayerShortId()
      };
      // Writes the upload data into the transport objects created just above, which are already
      // part of the returned filter.
      SetUploadFilterData(PlayerLogin, tSuspiciousPlayersFilter.login);
      SetUploadFilterData(PlayerShortId, tSuspiciousPlayersFilter.shortId);

      // Called only after every field is assigned, on the same instance that is returned.
      InitFilter(tSuspiciousPlayersFilter);

      return tSuspiciousPlayersFilter;
    }

    /// <summary>
    /// Each entry names a property as a plain string, so renaming a property does not update this
    /// list. The list starts with Wallet and ends with the four suspicion lists.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[] { "Wallet", "PlayerLogin", "PlayerShortId", "Alias", "NetworkNames", "Date", "Balance", "Bonus", "Statuses", "PlayerAttributes",
        "FavoriteGame", "PlayerPlayer", "PlayerWebmaster", "BlackList", "Others" };
    }

  }
}
