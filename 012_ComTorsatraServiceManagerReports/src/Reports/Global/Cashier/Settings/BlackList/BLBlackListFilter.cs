/*
 * Collects black list search criteria and turns them into a TBlackListFilter. GetTransport copies
 * the value, the date range, the selected type ids and the player ids into the transport. It then
 * calls InitFilter so the base filter adds its own fields to the same object. Player ids come in
 * through the IGUIDListFilter Ids property and are not serialized. The selector's choices come
 * from the same type dictionary that BLBlackListRecord uses.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  [Serializable]
  [Paging]
  [ClassVersion("1.3")]
  internal class BLBlackListFilter : BLReportBaseFilter, IGUIDListFilter
  {
    [DictionarySelector("DYID_BLACK_LIST_TYPES", true)]
    private ListSelector types;

    private BLDateTimeRange dateRange;
    private string value;
    /// <summary>
    /// NonSerialized, so this is null after deserialization until Ids is assigned again.
    /// </summary>
    [NonSerialized] private BLGUIDList players;

    protected BLBlackListFilter(IServer server) : base(server)
    {
    }

    /// <summary>
    /// The serialization constructor is private, so classes derived from this one cannot chain to
    /// it.
    /// </summary>
    private BLBlackListFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    public override object GetTransport()
    {
      TBlackListFilter filter = new TBlackListFilter();

      // The value is sent as typed, without the PrepareString step that the prepaid card filter
      // applies to its string criteria.
      filter.value = Value;
      filter.dateRange = TLConverter.PrepareDateRange(DateRange, false);
      filter.typesIdList = TLConverter.PrepareGUIDArray(Types);
      filter.players = TLConverter.PrepareGUIDArray(players);

      // InitFilter runs after the fields are set, and its return value is discarded because the
      // same object is returned.
      InitFilter(filter);
      return filter;
    }

    [DescriptionText("Date range")]
    [FilterCategory]
    [DisplayText("Date")]
    public BLDateTimeRange DateRange
    {
      get => dateRange;
      set => dateRange = value;
    }

    [FilterCategory]
    [DisplayText("Types")]
    public ListSelector Types
    {
      get => types;
      set => types = value;
    }

    [DescriptionText("Filter value")]
    [FilterCategory]
    [DisplayText("Value")]
    [EditMaskString(EditMaskKeys.EM_MASK_40CH)]
    public string Value
    {
      get => value;
      set => this.value = value;
    }

    public BLGUIDList Ids
    {
      get => players;
      set => players = value;
    }

    public override string[] GetOrderProperties()
    {
      return new[] {"Value", "Types", "DateRange"};
    }
  }
}
