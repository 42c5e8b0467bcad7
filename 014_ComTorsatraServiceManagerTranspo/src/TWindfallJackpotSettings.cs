/*
 * Jackpot settings that refer to windfall settings and a windfall status by TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWindfallJackpotSettings : TAbstractJackpotSettings
    {
        public TGuid windfallSettingsId;
        public TGuid windfallStatus;
    }
}
