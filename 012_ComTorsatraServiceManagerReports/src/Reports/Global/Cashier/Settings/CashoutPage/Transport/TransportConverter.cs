/*
 * Extension methods that copy the four verification flags between TDataVerification and
 * DataVerification, field by field, in both directions. A null input throws NullReferenceException
 * when its first flag is read.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.Transport
{
  public static class TransportConverter
  {
    public static DataVerification Create( this TDataVerification transport ) =>
      new DataVerification( transport.address, transport.email, transport.phone, transport.ssn );

    public static TDataVerification ConvertToTransport( this DataVerification data ) =>
      new TDataVerification()
      {
        address = data.Address,
        email = data.Email,
        phone = data.Phone,
        ssn = data.Ssn
      };
  }
}
