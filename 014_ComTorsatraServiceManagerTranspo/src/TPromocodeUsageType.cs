/*
 * Counts per usage type: new user, existing user and existing user deposit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromocodeUsageType : TBaseTransportObject
    {
        public int existingUser;
        public int existingUserDeposit;
        public int newUser;
    }
}
