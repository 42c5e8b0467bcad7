/*
 * Configures a contest jackpot by contest schedule type and settings id, with fee, maximum fee and
 * pot part amounts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TContestJackpotSettings : TAbstractJackpotSettings
    {
        public TGuid contestScheduleType;
        public TGuid contestSettingsId;
        public TMoney fee;
        public TMoney maxFee;
        public TMoney potPart;
    }
}
