/*
 * Report row for the cashout page settings grid, built from a transport row. It copies the face,
 * turns the transport's payment system ids into one comma-separated string of names, and converts
 * the required-verification flags. GetCaption names the report, and GetOrderProperties fixes the
 * column order.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  [ClassVersion( "1.0" )]
  public class CashoutPageSettingsReport : BLReportBase
  {
    public CashoutPageSettingsReport()
    {
    }

    public CashoutPageSettingsReport( IServer server )
      : base( server )
    {
    }

    public CashoutPageSettingsReport( TCashoutPageSettingsReportRow transport, IServer server )
      : base( transport, server )
    {
      this.Face = transport.face;
      // Each id is looked up in SessionData.PaymentSystems by indexer, so the names keep transport
      // order. For example, two ids give "NameA, NameB".
      this.PaymentSystems = string.Join( ", ", TLConverterBase.GetGUIDsList( transport.paymentSystems )
                                                               .Select( id =>
                                                                      SessionData.PaymentSystems[ id ].Name ) );
      this.RequireVerification = TransportConverter.Create( transport.dataVerification );
    }

    [CommonCategory]
    [DisplayText( "Face" )]
    public string Face { get; }

    [CommonCategory]
    [DisplayText( "Payment systems" )]
    public string PaymentSystems { get; }

    [CommonCategory]
    [DisplayText( "Require verification" )]
    public DataVerification RequireVerification { get; }

    public override string GetCaption() => "Cashout page settings";

    /// <summary>
    /// These strings are property names, so renaming a property also requires updating this array.
    /// </summary>
    public override string[] GetOrderProperties() =>
      new string[3] { "Face", "PaymentSystems", "RequireVerification" };
  }
}
