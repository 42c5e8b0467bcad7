/*
 * Holds an address string together with a flag saying whether it is verified. Both values are set
 * once by the constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    public class AddressWithVerification
    {
        public AddressWithVerification(string address, bool isVerified)
        {
            Address = address;
            IsVerified = isVerified;
        }

        public string Address { get; }
        public bool IsVerified { get; }
    }
}
