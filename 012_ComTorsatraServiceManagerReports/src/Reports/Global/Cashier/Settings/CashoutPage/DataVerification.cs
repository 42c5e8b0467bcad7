/*
 * Immutable set of four verification flags. Any is true when at least one flag is set: only Phone
 * set gives true, and no flag set gives false.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  public class DataVerification
  {
    public DataVerification( bool address, bool email, bool phone, bool ssn )
    {
      this.Address = address;
      this.Email = email;
      this.Phone = phone;
      this.Ssn = ssn;
    }

    public bool Address { get; }

    public bool Email { get; }

    public bool Phone { get; }

    public bool Ssn { get; }

    public bool Any => this.Address || this.Email || this.Phone || this.Ssn;
  }
}
