/*
 * Tells the report grid how to show a DataVerification value by registering a text formatter and a
 * color formatter.
 */
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  internal class DataVerificationPropertyDescriptor : ReportPropertyDescriptor<DataVerification>
  {
    public DataVerificationPropertyDescriptor()
    {
      this.HasValueFormatter( FormatValue );
      this.HasColorFormatter( FormatColor );
    }

    /// <summary>
    /// With no flag set the text is "Disabled". Otherwise the set flags are joined in the fixed
    /// order Address, Email, Phone, SSN, so Email and SSN give "Email, SSN".
    /// </summary>
    private static string FormatValue( DataVerification verification )
    {
      if ( !verification.Any )
        return "Disabled";
      List<string> checks = new List<string>();
      if ( verification.Address )
        checks.Add( "Address" );
      if ( verification.Email )
        checks.Add( "Email" );
      if ( verification.Phone )
        checks.Add( "Phone" );
      if ( verification.Ssn )
        checks.Add( "SSN" );
      return string.Join( ", ", checks );
    }

    private static Color? FormatColor( DataVerification verification )
    {
      // An empty Color? keeps the default color. Only the all-false case is grayed, matching the
      // "Disabled" text.
      return verification.Any ? new Color?() : new Color?( UserColors.GrayColor );
    }
  }
}
