/*
 * Abstract base for suspicious-player report filters. It adds a registration-date range, balance
 * and bonus-money ranges, an alias selector and a status list to the cash-tokens wallet filter it
 * extends. Its three constructors pass straight through to the base so a derived filter can be
 * created empty, bound to a server, or restored from serialized data. Statuses reads and writes an
 * explicit backing field, and the DictionarySelector attribute is placed on that field.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using BizCommon = Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
  internal abstract class BLSuspiciousPlayersBaseFilter : BLCashTokensPreferredWalletFilter
  {
    /// <summary>
    /// Backing field for Statuses; the dictionary selector key and flag are declared here, not on
    /// the property.
    /// </summary>
    [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
    private ListSelector statuses;

    protected BLSuspiciousPlayersBaseFilter()
    {
    }

    protected BLSuspiciousPlayersBaseFilter(BizCommon.IServer server)
      : base(server)
    {
    }

    /// <summary>
    /// Serialization constructor; BLSuspiciousPlayersFilter chains to it so restored filters
    /// rebuild the base state.
    /// </summary>
    protected BLSuspiciousPlayersBaseFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    [DescriptionText("Date range")]
    [FilterCategory]
    [DisplayText("Registration date")]
    public BLDateTimeRange Date { get; set; }

    [FilterCategory]
    [DisplayText("Balance")]
    [EditMaskString(EditMaskKeys.MONEY)]
    public BLDecimalRange Balance { get; set; }

    /// <summary>
    /// Unlike Balance, this range is tagged with the BONUS_MONEY feature key.
    /// </summary>
    [FilterCategory]
    [DisplayText("BM")]
    [EditMaskString(EditMaskKeys.MONEY)]
    [Feature(FeatureKeys.BONUS_MONEY)]
    public BLDecimalRange Bonus
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Alias")]
    public AliasSelector Alias { get; set; }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Statuses { 
    get
    {
      return this.statuses;
    }

    set
    {
      this.statuses = value;
    }
  }
  }
}
