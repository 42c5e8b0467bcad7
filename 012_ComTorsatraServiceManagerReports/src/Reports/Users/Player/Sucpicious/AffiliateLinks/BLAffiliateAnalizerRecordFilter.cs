/*
 * Holds the user-editable criteria for the affiliate-analysis report and turns them into a
 * TWebmasterAnalizerFilter for the server. Each private field backs one public property.
 * GetTransport reads the fields, converts each through a TLConverter helper, and then hands the
 * result to the inherited InitFilter. The player id list is marked NonSerialized, unlike the other
 * fields, and is reached only through Ids. GetOrderProperties fixes the order of the editable
 * properties.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;



namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AffiliateLinks
{
  [Serializable]
  [ClassVersion("1.9")]
  [Paging]
  internal class BLAffiliateAnalizerRecordFilter : BLReportBaseFilter, IGUIDListFilter
  {
    #region Fields

    private string accountMask;

    private AliasSelector alias;

    [DictionarySelector("DYID_WMASTER_STATUS", true)]
    private ListSelector statuses;

    private BLDateTimeRange date;

    [NonSerialized]
    private BLGUIDList players;

    [DictionarySelector("DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE", true)]
    private ListSelector playerWebmaster;

    #endregion

    #region Properties

    [FilterCategory]
    [DisplayText("Conflict affiliate")]
    [EditMaskString(EditMaskKeys.FilterString)]
    public string AccountMask
    {
      get => accountMask;
      set => accountMask = value;
    }

    [FilterCategory]
    [DisplayText("Alias")]
    public AliasSelector Alias
    {
      get => alias;
      set => alias = value;
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Statuses
    {
      get => statuses;
      set => statuses = value;
    }

    [DisplayText("Registration date")]
    [DescriptionText("Date range")]
    [FilterCategory]
    public BLDateTimeRange Date
    {
      get => date;
      set => date = value;
    }

    [FilterCategory]
    [DisplayText("Player and affiliate")]
    public ListSelector PlayerWebmaster
    {
      get => playerWebmaster;
      set => playerWebmaster = value;
    }

    /// <summary>
    /// Implements the IGUIDListFilter id list. Unlike the other properties it has no FilterCategory
    /// or display attributes, and it is absent from GetOrderProperties.
    /// </summary>
    public BLGUIDList Ids
    {
      get => players;
      set => players = value;
    }

    #endregion

    #region Constructors

    protected BLAffiliateAnalizerRecordFilter()
    {
    }

    protected BLAffiliateAnalizerRecordFilter(IServer server) : base(server)
    {
    }

    #region Serialization

    protected BLAffiliateAnalizerRecordFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    #endregion

    #endregion

    #region Public Methods

    public override object GetTransport()
    {
      // The "Player and affiliate" selector is sent as suspicionsId and the "Conflict affiliate"
      // mask as webmasterAccount, so the display names do not match the transport fields.
      // Alias.Value is used with no check, so Alias must hold a value before this call.
      var filter = new TWebmasterAnalizerFilter
                   {
                     aliasFilterValue   = Alias.Value.CreateTransport(),
                     players            = TLConverter.PrepareGUIDArray(players),
                     suspicionsId       = TLConverter.PrepareGUIDArray(playerWebmaster),
                     date               = TLConverter.PrepareDateRange(date, false),
                     webmasterAccount   = TLConverter.PrepareString(accountMask),
                     webmasterStatuses  = TLConverter.PrepareGUIDArray(Statuses, false)
                   };

      // The base InitFilter receives the object only after all the report-specific fields above
      // are set.
      InitFilter(filter);

      return filter;
    }

    public override string[] GetOrderProperties()
    {
      // Ids is left out, so the player id list takes no place in this ordering.
      return new[] { "AccountMask", "Alias", "Date", "Statuses", "PlayerWebmaster" };
    }

    #endregion
  }
}
