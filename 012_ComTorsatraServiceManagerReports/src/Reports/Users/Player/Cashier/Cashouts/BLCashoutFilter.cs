/*
 * Abstract base for cashout list filters that adds cashout id, status and initiator criteria to
 * the cash operation list filter. GetTransport creates a TCashoutFilter and passes it to
 * InitFilter. InitFilter fills the cashout fields and then hands the object to the base InitFilter
 * for the shared ones. Subclasses expose initiatorFilters through their own property.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts
{
  internal abstract class BLCashoutFilter : BLCashOperationListFilter
  {
    protected InitiatorFilters initiatorFilters;

    /// <summary>
    /// Marked NonSerialized, so default field serialization leaves this value out.
    /// </summary>
    [NonSerialized]
    private string cashoutId;

    [DictionarySelector("DYID_CASHOUT_REQUEST_OPERATION_TYPE", true)]
    private ListSelector status;

    protected BLCashoutFilter()
    {
    }

    protected BLCashoutFilter(IServer server)
      : base(server)
    {
    }

    protected BLCashoutFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
      : base(si, ctx)
    {
    }

    public override object GetTransport()
    {
      var cashoutTransport = new TCashoutFilter();
      InitFilter(cashoutTransport);
      return cashoutTransport;
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      // The cast throws InvalidCastException for any other filter type, so callers must pass a
      // TCashoutFilter or a type derived from it.
      var cashoutFilter = (TCashoutFilter)baseFilter;
      cashoutFilter.cashoutIds = TLConverter.PrepareGUIDArray(cashoutId);
      cashoutFilter.initiators = ConvertInitiatorFilters(initiatorFilters);
      cashoutFilter.status = TLConverter.PrepareGUIDArray(status);

      // The cashout fields are set before the base call, and the base result is what this method
      // returns.
      return base.InitFilter(baseFilter);
    }

    [FilterCategory]
    [DisplayText("Cashout ID")]
    [EditMaskString(EditMaskKeys.SQL_NAME)]
    public string CashoutId
    {
      get { return cashoutId; }
      set { cashoutId = value; }
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Status
    {
      get { return status; }
      set { status = value; }
    }
  }
}
