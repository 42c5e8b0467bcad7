/*
 * Adds the kick and prize-payment flags that tournament ban requests carry.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BLBaseTournamentBanArgs : BLBaseBanArgs
    {
        public bool Kick { get; set; }

        public bool PayPrize { get; set; }
    }
}
