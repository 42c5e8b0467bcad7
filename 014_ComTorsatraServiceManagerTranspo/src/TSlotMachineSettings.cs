/*
 * Editable subset of a slot machine: bank amount, coin value, gain and payout percentages as
 * double, and an enabled flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSlotMachineSettings : TIdentifiableTransportObject
    {
        public TMoney bankAmount;
        public TMoney coinValue;
        public bool enabled;
        public double gainPercent;
        public string gameName;
        public string machineName;
        public double payoutPercent;
        public bool useJackpot;
    }
}
